namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources {
    using System;
    
    
    public partial class ProjectResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Weight (\u0022{0}\u0022).
        /// </summary>
        public static string WeightStringFormat {
            get {
                // Each getter looks up its key at call time, so the key text must match the
                // resource name exactly. An unknown key makes GetString return null rather than
                // throw.
                return ResourceManager.GetString("WeightStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight.
        /// </summary>
        public static string WeightTitle {
            get {
                // Title text for the weight field, kept apart from WeightStringFormat, which wraps
                // a value in quotes.
                return ResourceManager.GetString("WeightTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grams.
        /// </summary>
        public static string WeightUnitGramsCaption {
            get {
                // The unit captions are looked up one key per unit, so adding a unit means adding
                // both a resource entry and an accessor.
                return ResourceManager.GetString("WeightUnitGramsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kilograms.
        /// </summary>
        public static string WeightUnitKilogramsCaption {
            get {
                return ResourceManager.GetString("WeightUnitKilogramsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ounces.
        /// </summary>
        public static string WeightUnitOuncesCaption {
            get {
                return ResourceManager.GetString("WeightUnitOuncesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pounds.
        /// </summary>
        public static string WeightUnitPoundsCaption {
            get {
                return ResourceManager.GetString("WeightUnitPoundsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weight unit.
        /// </summary>
        public static string WeightUnitTitle {
            get {
                return ResourceManager.GetString("WeightUnitTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tons.
        /// </summary>
        public static string WeightUnitTonsCaption {
            get {
                return ResourceManager.GetString("WeightUnitTonsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string WidthTitle {
            get {
                return ResourceManager.GetString("WidthTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;worker&gt;.
        /// </summary>
        public static string WorkerEntityTitlePlural {
            get {
                // The angle brackets are part of the stored text, not markup. They are escaped
                // only in the summary above.
                return ResourceManager.GetString("WorkerEntityTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Worker&gt;.
        /// </summary>
        public static string WorkerEntityTitleSingular {
            get {
                // The singular and plural titles are separate keys, so translations can differ in
                // case and inflection.
                return ResourceManager.GetString("WorkerEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap WorkerIconImageSmall {
            get {
                // GetObject returns the stored object, and the cast below is what fixes the type.
                // A resource of another type throws InvalidCastException here, while a missing one
                // passes through as null.
                object obj = ResourceManager.GetObject("WorkerIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap WorkerImportIconImage {
            get {
                // This icon has its own key, so it can change independently of
                // WorkerIconImageSmall.
                object obj = ResourceManager.GetObject("WorkerImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;worker&gt; cannot be deleted because it is in use..
        /// </summary>
        public static string WorkerInUseError {
            get {
                // The message is a full sentence and takes no format arguments.
                return ResourceManager.GetString("WorkerInUseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Application type must be selected.
        /// </summary>
        public static string WorkerMobileApplicationTypeMustBeSelectedMsg {
            get {
                // Validation text shown when no mobile application type has been chosen.
                return ResourceManager.GetString("WorkerMobileApplicationTypeMustBeSelectedMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile password.
        /// </summary>
        public static string WorkerMobilePasswordTitle {
            get {
                // Caption only; this accessor never touches a password value.
                return ResourceManager.GetString("WorkerMobilePasswordTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restrictions.
        /// </summary>
        public static string WorkerRestrictionsTitle {
            get {
                return ResourceManager.GetString("WorkerRestrictionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Workers&gt;.
        /// </summary>
        public static string WorkersTitle {
            get {
                return ResourceManager.GetString("WorkersTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Worker&gt; ({0}).
        /// </summary>
        public static string WorkerStringFormat {
            get {
                // Expects one argument for {0}. With no argument, string.Format throws
                // FormatException. Literal braces in a translation must be doubled.
                return ResourceManager.GetString("WorkerStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;worker types&gt;.
        /// </summary>
        public static string WorkerTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("WorkerTypeEntityTitlePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Worker type&gt;.
        /// </summary>
        public static string WorkerTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("WorkerTypeEntityTitleSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Worker Type&gt; \r\n({0}).
        /// </summary>
        public static string WorkerTypeFormat {
            get {
                // The stored text contains a line break before the argument, so the result spans
                // two lines wherever it is shown.
                return ResourceManager.GetString("WorkerTypeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap WorkerTypeIconImageSmall {
            get {
                // The cast has the same rules as the worker icons: a wrong type throws, a missing
                // key gives null.
                object obj = ResourceManager.GetObject("WorkerTypeIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap WorkerTypeImportIconImage {
            get {
                // Import icon for worker types, read through its own key.
                object obj = ResourceManager.GetObject("WorkerTypeImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Worker Type.
        /// </summary>
        public static string WorkerTypeTitle {
            get {
                return ResourceManager.GetString("WorkerTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Worked past close time.
        /// </summary>
        public static string WorkPastCloseTimeCaption {
            get {
                return ResourceManager.GetString("WorkPastCloseTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be between {1} and {2}.
        /// </summary>
        public static string X0MustBeBetweenX1AndX2 {
            get {
                // Needs three arguments in order: the name, the lower bound and the upper bound.
                // For example ("Width", 1, 10) gives "Width must be between 1 and 10".
                return ResourceManager.GetString("X0MustBeBetweenX1AndX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be greater than or equal to {1}.
        /// </summary>
        public static string X0MustBeGreaterThanOrEqualToX1 {
            get {
                // Needs two arguments: the name, then the bound.
                return ResourceManager.GetString("X0MustBeGreaterThanOrEqualToX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be less than or equal to {1}.
        /// </summary>
        public static string X0MustBeLessThanOrEqualToX1 {
            get {
                // Same argument order as the greater-than message: the name, then the bound.
                return ResourceManager.GetString("X0MustBeLessThanOrEqualToX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        public static string YesterdayCaption {
            get {
                // Plain caption for a relative date choice; it takes no arguments.
                return ResourceManager.GetString("YesterdayCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        public static string ZoneTitle {
            get {
                return ResourceManager.GetString("ZoneTitle", resourceCulture);
            }
        }
    }
}

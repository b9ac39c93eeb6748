namespace Fenrario.Apex.Client.WPF.Modules.Options.Resources
{
	/// <summary>
	/// The strongly typed resource builder produces this class from the matching .resx file, so
	/// hand edits are lost when it is regenerated. Add or rename entries in the .resx instead.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class ProjectResources {
		
		/// <summary>
		/// This stays null until ResourceManager is first read. All getters below go through that
		/// property, never through this field.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal ProjectResources() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// This lazy creation takes no lock. Two threads may each build a manager and the
				// last assignment wins, but both read the same embedded resources.
				if (object.ReferenceEquals(resourceMan, null)) {
					// The base name must equal the namespace-qualified name of the embedded
					// .resources file. If the namespace or file moves without this changing, every
					// lookup throws MissingManifestResourceException.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenrario.Apex.Client.WPF.Modules.Options.Resources.ProjectResources", typeof(ProjectResources).Assembly);
					resourceMan = temp;
				}
				// Once created, the same manager is returned for the life of the process.
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				// The field is static, so a culture set here applies to every later lookup on
				// every thread. Setting null returns lookups to the calling thread's
				// CurrentUICulture.
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Advanced Entity Display Options.
		/// </summary>
		internal static string AdvancedEntityDisplayOptionsCaption {
			get {
				// A null resourceCulture makes the manager resolve against CurrentUICulture. A key
				// that no culture defines yields null, not an exception.
				return ResourceManager.GetString("AdvancedEntityDisplayOptionsCaption", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Application perspective options changed.
		/// </summary>
		internal static string ApplicationPerspectiveResetConfirmationCaption {
			get {
				return ResourceManager.GetString("ApplicationPerspectiveResetConfirmationCaption", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to In order to reapply the application perspective, the change take\r\neffect when the selected layout changes or all layout(s) are refreshed,
		///  either automatically or manually..
		/// </summary>
		internal static string ApplicationPerspectiveResetConfirmationMessage {
			get {
				return ResourceManager.GetString("ApplicationPerspectiveResetConfirmationMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Build matrices is completed - {0} processed.
		/// </summary>
		internal static string BuildMatricesCompletedMessageFormat {
			get {
				// This format string holds one placeholder, {0}, so callers must supply one
				// argument to string.Format.
				return ResourceManager.GetString("BuildMatricesCompletedMessageFormat", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to No jobs to process.
		/// </summary>
		internal static string BuildMatricesNoJobsMessage {
			get {
				return ResourceManager.GetString("BuildMatricesNoJobsMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to You are about to {0} that creates matrices for locations in new order batches and locations that have changed. This is a long-running operation. Are you sure you want to do this?.
		/// </summary>
		internal static string BuildMatricesRequestMessage {
			get {
				// This format string carries a {0} placeholder, so it has to be formatted with one
				// argument before it is shown.
				return ResourceManager.GetString("BuildMatricesRequestMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Build matrices is started.
		/// </summary>
		internal static string BuildMatricesStartedMessage {
			get {
				return ResourceManager.GetString("BuildMatricesStartedMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap BuildMatrixIcon {
			get {
				object obj = ResourceManager.GetObject("BuildMatrixIcon", resourceCulture);
				// GetObject returns null for a missing key and the cast passes null through. A
				// resource of another type throws InvalidCastException here.
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Build matrices.
		/// </summary>
		internal static string BuildMatrixTitle {
			get {
				return ResourceManager.GetString("BuildMatrixTitle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Measurement options changed.
		/// </summary>
		internal static string MeasurementOptionsChangedCaption {
			get {
				return ResourceManager.GetString("MeasurementOptionsChangedCaption", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Matrix provider for measurements was changed. Matrices need to be rebuilt to proceed.
		///To rebuild matrices, choose Tools &gt; Build Matrices.
		///You have changed from.
		/// </summary>
		internal static string MeasurementOptionsChangedTitle {
			get {
				return ResourceManager.GetString("MeasurementOptionsChangedTitle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Map Options.
		/// </summary>
		internal static string OptionsTitle {
			get {
				return ResourceManager.GetString("OptionsTitle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Changes to this setting take effect immediately.
		///If you change your provider matrix option you will need to rebuild your matrices, or you will not get any measurements..
		/// </summary>
		internal static string RequiresRestartMessage {
			get {
				return ResourceManager.GetString("RequiresRestartMessage", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap RouteQueryIcon {
			get {
				object obj = ResourceManager.GetObject("RouteQueryIcon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Route &amp;Query....
		/// </summary>
		internal static string RouteQueryMenuCaption {
			get {
				return ResourceManager.GetString("RouteQueryMenuCaption", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Search {
			get {
				object obj = ResourceManager.GetObject("Search", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Build matrices.
		/// </summary>
		internal static string Tools_Menu_BuildMatrix_Hint {
			get {
				return ResourceManager.GetString("Tools_Menu_BuildMatrix_Hint", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to &amp;Build Matrices....
		/// </summary>
		internal static string Tools_Menu_BuildMatrix_Title {
			get {
				return ResourceManager.GetString("Tools_Menu_BuildMatrix_Title", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized resource of type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Tools_Menu_Options_Icon {
			get {
				object obj = ResourceManager.GetObject("Tools_Menu_Options_Icon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to &amp;Options....
		/// </summary>
		internal static string Tools_Menu_Options_Title {
			get {
				return ResourceManager.GetString("Tools_Menu_Options_Title", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Route Query for Selected Orders.
		/// </summary>
		internal static string Tools_Menu_RouteQuery_Hint {
			get {
				return ResourceManager.GetString("Tools_Menu_RouteQuery_Hint", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Route QueryTools_Menus_Search.
		/// </summary>
		internal static string Tools_Menul_Search_Title {
			get {
				return ResourceManager.GetString("Tools_Menul_Search_Title", resourceCulture);
			}
		}
	}
}

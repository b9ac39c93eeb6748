/*
 * Turns a SaveErrorInfo into one readable message. The message starts with the localized text of
 * its error code. When validation failures exist, it adds a colon and each failure's own localized
 * text on a new line. When the detail is a duplicate with key property names, it resolves the
 * entity's descriptor list through the service locator and adds the title of each key property.
 * Entries end in commas, and the last comma is removed.
 */
using System.Text;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
    public static class SaveErrorInfoExtensions
    {
        public static string ToLocalizedString(this SaveErrorInfo self)
        {
            var toReturn = new StringBuilder();

            // get first part of message which is the code.
            ErrorCode temp;
            // TryParse fills temp even on failure, so an unparsable or null status leaves it at
            // the enum's zero value, whose localized text is then used instead of throwing.
            System.Enum.TryParse(self.Code.ErrorCode_Status, out temp);
            toReturn.Append(temp.ToLocalizedString());

            if (self.ValidationFailures != null)
            {
                toReturn.Append(":");
                // Each failure goes on its own line and ends with a comma; the Remove after the
                // loop drops the last character written, the comma after the final failure.
                foreach (ValidationFailure validationFailure in self.ValidationFailures)
                {
                    toReturn.AppendLine();
                    toReturn.Append(validationFailure.ToLocalizedString());
                    toReturn.Append(",");
                }

                // Remove trailing comma.
                toReturn.Remove(toReturn.Length - 1, 1);
            }

            var  duplicateDetail = self.Detail as SaveErrorInfo.DuplicateDetail;
            if (duplicateDetail != null && duplicateDetail.KeyPropertyNames != null && duplicateDetail.KeyPropertyNames.Length > 0)
            {
                    // The entity name is looked up only inside the Common.Core models namespace
                    // and assembly; for an EntityName of Order the string is
                    // "Fenrario.Apex.Client.Common.Core.Models.Order,
                    // Fenrario.Apex.Client.Common.Core". An unknown name gives null, which skips
                    // the key titles.
                    var type = System.Type.GetType(string.Format("Fenrario.Apex.Client.Common.Core.Models.{0}, Fenrario.Apex.Client.Common.Core",
                                                 duplicateDetail.EntityName));
                    if (type != null)
                    {
                        // Builds the closed generic EntityPropertyDescriptorList for the entity
                        // type, so the matching registered list can be requested by its runtime
                        // type.
                        var entityType = typeof(EntityPropertyDescriptorList<>).MakeGenericType(type);
                        try
                        {
                            // Held as dynamic so GetPropertyTitle binds at run time; a failed
                            // resolution or binding error is caught below and logged, and the
                            // message keeps what was built so far.
                            dynamic entityPropertyDescriptorList = ServiceLocator.Current.GetInstance(entityType);
                            toReturn.Append(":");
                            foreach (var item in duplicateDetail.KeyPropertyNames)
                            {
                                if (entityPropertyDescriptorList != null)
                                {
                                    string descriptor = entityPropertyDescriptorList.GetPropertyTitle(item, false);
                                    // Keys with no title are skipped rather than written as blank
                                    // lines.
                                    if (!string.IsNullOrEmpty(descriptor))
                                    {
                                        toReturn.AppendLine();
                                        toReturn.Append(descriptor);
                                        toReturn.Append(",");
                                    }
                                }
                            }
                            toReturn.Remove(toReturn.Length - 1, 1);
                        }
                        catch (System.Exception)
                        {
                            ServiceLocator.Current.GetInstance<ICustomLogger>().
                            LogError(string.Format("EntityPropertyDescriptorList not found for {0}", type), true);
                        }
                    }
            }

            return toReturn.ToString();
        }


    }
}

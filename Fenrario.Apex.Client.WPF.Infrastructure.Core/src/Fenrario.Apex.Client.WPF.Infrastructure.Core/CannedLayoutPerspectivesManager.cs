/*
 * Holds layout perspectives built from XML that callers supply, with no service or database
 * involved. AddNewLayoutPerspective deserializes each XML and stamps the caller's identifier on
 * the result. For strategic layouts it also sets the strategic session picker type.
 * ClearPerspectives empties the stored list. CannedPerspectives hands out a copy of that list with
 * a default empty perspective appended at the end, loaded from an embedded resource of this
 * assembly.
 */
using System.Collections.Generic;
using System.Text;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Microsoft.Practices.Unity;
using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    /// <summary>
    /// Manages the collection of canned perspective with out interacting with any services
    /// or databases.  Consuming code provides a LayoutPerspective defined in a file in the 
    /// project and its identifier is automatically associated.
    /// </summary>
    public class CannedLayoutPerspectivesManager
    {        
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Holds only the perspectives added through AddNewLayoutPerspective; the default empty
        /// perspective is never stored here.
        /// </summary>
        private List<LayoutPerspective> _cannedPerspectives;

        public CannedLayoutPerspectivesManager(IUnityContainer container, ICustomLogger customLogger)
        {
            _container = container;
            _customLogger = customLogger;

            _cannedPerspectives = new List<LayoutPerspective>();
        }

        public List<LayoutPerspective> CannedPerspectives
        {
            // Each read builds a new list and reloads the empty perspective from the resource.
            // Callers may change the result without touching the stored list, and it ends with the
            // default empty entry even after ClearPerspectives.
            get
            {
                if(_cannedPerspectives == null)
                {
                    _cannedPerspectives = new List<LayoutPerspective>();
                }

                // Return a copy
                List<LayoutPerspective> cannedPerspectives = new List<LayoutPerspective>(_cannedPerspectives);

                LayoutPerspective defaultEmptyPerspective = CreateEmptyPerspective();
                if (defaultEmptyPerspective != null)
                {
                    cannedPerspectives.Add(defaultEmptyPerspective);
                }
                return cannedPerspectives;
            }
        }

        /// <summary>
        /// The identifier passed in replaces any identifier read from the XML, and the strategic
        /// flag overwrites the session picker type read from it.
        /// </summary>
        public void AddNewLayoutPerspective(string xml, string identifier, bool isStrategicLayout)
        {
            LayoutPerspective perspective =  SerializeHelper.FromDataContractXml<LayoutPerspective>(xml);
            perspective.Identifier = identifier;

            if(isStrategicLayout)
            {
                perspective.SessionPickerType = LayoutPerspective.StrategicSessionPickerString;
            }

            if(perspective != null)
            {
                _cannedPerspectives.Add(perspective);
            }
        }

        public void ClearPerspectives()
        {
            _cannedPerspectives.Clear();
        }

        /// <summary>
        /// Creates an empty perspective.  All views are closed and their region state is preserved.
        /// </summary>
        private LayoutPerspective CreateEmptyPerspective()
        {
            StringBuilder nsBuilder = new StringBuilder();
            // Example: for this type in Fenrario.Apex.Client.WPF.Infrastructure.Core the resource
            // name becomes
            // Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives.DefaultEmptyPerspective.xml.
            // The namespace of the runtime type is used, so a subclass in another namespace would
            // look up a different name.
            nsBuilder.AppendFormat("{0}{1}{2}", this.GetType().Namespace, ".Perspectives.", "DefaultEmptyPerspective.xml");

            LayoutPerspective currentPerspective = SerializeHelper.FromDataContractXml<LayoutPerspective>(SerializeHelper.GetXmlFromResource(nsBuilder.ToString(), this.GetType().Assembly));
            currentPerspective.Identifier = ProjectResources.DefaultEmptyPerspectiveIdentifier;
            return currentPerspective;
        }
    }
}

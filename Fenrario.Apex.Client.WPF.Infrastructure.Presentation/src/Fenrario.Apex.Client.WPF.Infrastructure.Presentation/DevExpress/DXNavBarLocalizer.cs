/*
 * Overrides the DevExpress navigation bar localizer so that three navigation pane menu captions
 * and two exception messages come from DevExpressResources. Any other NavBarStringId is answered
 * by NavBarResXLocalizer.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    using DevExpress.Xpf.NavBar;

    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

    /// <summary>
    /// DXNavBarLocalizer
    /// </summary>
    public class DXNavBarLocalizer : NavBarResXLocalizer
    {
        /// <summary>
        /// GetLocalizedString method overrride
        /// </summary>
        /// <param name="id">id parameter</param>
        /// <returns>returns string</returns>
        public override string GetLocalizedString(NavBarStringId id)
        {
            switch (id)
            {
                // These are the pane menu captions for showing more buttons, showing fewer, and
                // adding or removing buttons.
                case NavBarStringId.NavPaneMenuShowMoreButtons:
                    return DevExpressResources.NavBarStringId_NavPaneMenuShowMoreButtons;
                case NavBarStringId.NavPaneMenuShowFewerButtons:
                    return DevExpressResources.NavBarStringId_NavPaneMenuShowFewerButtons;
                case NavBarStringId.NavPaneMenuAddRemoveButtons:
                    return DevExpressResources.NavBarStringId_NavPaneMenuAddRemoveButtons;
                // These two entries are exception message texts rather than captions: one for a
                // group already added to another nav bar, one for an item already added to another
                // group.
                case NavBarStringId.GroupIsAlreadyAddedToAnotherNavBarException:
                    return DevExpressResources.NavBarStringId_GroupIsAlreadyAddedToAnotherNavBarException;
                case NavBarStringId.ItemIsAlreadyAddedToAnotherGroupException:
                    return DevExpressResources.NavBarStringId_ItemIsAlreadyAddedToAnotherGroupException;
                // Identifiers not listed above keep the base localizer's text.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}

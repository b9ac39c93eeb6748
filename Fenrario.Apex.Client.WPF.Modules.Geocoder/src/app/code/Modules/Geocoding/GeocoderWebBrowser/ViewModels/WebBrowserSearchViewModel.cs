/*
 * Builds a web search URL from the current service location's description and locality fields, and
 * falls back to the home page when no location is current. SearchQueryUpdated is raised after each
 * UpdateSearchQuery call.
 */
using System;
using System.Web;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
  public class WebBrowserSearchViewModel : BaseGeocoderSubViewModel
  {
    #region Events

    public event EventHandler SearchQueryUpdated;

    #endregion

    #region Properties
    private Uri _homeUrl;
    public Uri HomeUrl
    {
      get { return _homeUrl; }
      set
      {
        // Notifies on every assignment, even when the value is the same.
        _homeUrl = value;
        OnPropertyChanged("HomeUrl");
      }
    }
    private Uri _searchQueryUrl;
    public Uri SearchQueryUrl
    {
      get { return _searchQueryUrl; }
      set
      {
        // Compares unescaped absolute URIs ordinally. Two URLs that differ only in escaping count
        // as equal and raise no notification.
        if (Uri.Compare(_searchQueryUrl, value, UriComponents.AbsoluteUri, UriFormat.Unescaped, StringComparison.Ordinal) != 0)
        {
          _searchQueryUrl = value;
          OnPropertyChanged("SearchQueryUrl");
        }
      }
    }
    #endregion

    #region Constructors
    public WebBrowserSearchViewModel(ICustomLogger logger, GeocoderViewSettings viewSettings)
      : base(logger, viewSettings)
    { 
      // Assigned to the fields directly, so construction raises no property notifications.
      _homeUrl = new Uri("http://www.google.com/");
      _searchQueryUrl = _homeUrl;

      TitleInfo.Title = ProjectResources.GeocoderPanel_WebSearchTitle;
      _logger.SetLoggerName(GetType());
    }
    #endregion


    public void UpdateSearchQuery()
    {
      if (CurrentServiceLocation != null)
      {
        SearchQueryUrl = new Uri(string.Format("http://www.google.com/search?q={0}", QueryParameter(CurrentServiceLocation)));
      }
      else
      {
        SearchQueryUrl = HomeUrl;
      }

      // Raised on every call, even when SearchQueryUrl did not change.
      if (SearchQueryUpdated != null)
      {
        SearchQueryUpdated(this, new EventArgs());
      }
    }

    private string QueryParameter(Location location)
    {
      // A null part formats as empty text. UrlEncode turns spaces into '+' and the comma into
      // "%2c", so "Depot 4 Dayton, OH 45402" becomes "Depot+4+Dayton%2c+OH+45402".
      return HttpUtility.UrlEncode(string.Format("{0} {1}, {2} {3}", location.Description,
        location.Address.Locality.AdminDivision3, location.Address.Locality.AdminDivision1, location.Address.Locality.PostalCode));
    }
  }
}

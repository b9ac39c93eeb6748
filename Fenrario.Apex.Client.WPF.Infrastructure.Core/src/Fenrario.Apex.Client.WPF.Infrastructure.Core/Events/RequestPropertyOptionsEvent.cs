using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Events
{
  public class RequestPropertyOptionsEvent<T> : CompositePresentationEvent<RequestPropertyOptionsPayLoad<T>>
  {
  }

  public class RequestPropertyOptionsPayLoad<T>
  {
    #region Constructors
    /// <summary>
    /// The dictionary and key list are kept as given, not copied, so AddPropertyOptions writes into
    /// the caller's dictionary.
    /// </summary>
    public RequestPropertyOptionsPayLoad(Dictionary<long, PropertyOptions> propertyOptionsDictionary, List<long> entityKeys)
    {
      _entityKeys = entityKeys;
      // Explorer and map key lists start empty; AddPropertyOptions fills them.
      _explorerEntityKeys = new List<long>();
      _mapEntityKeys = new List<long>();
      _propertyOptionsDictionary = propertyOptionsDictionary;
    }
    #endregion

    #region Methods & Properties
    public void AddPropertyOptions(long entityKey, PropertyOptions options, DisplaySource source = DisplaySource.Unknown)
    {
      if (_propertyOptionsDictionary.ContainsKey(entityKey))
      {
        // An existing entry is replaced by its Union with the new options unless it already
        // Contains them; a new key takes the options as given.
        if (!_propertyOptionsDictionary[entityKey].Contains(options))
          _propertyOptionsDictionary[entityKey] = _propertyOptionsDictionary[entityKey].Union(options);
      }
      else
        _propertyOptionsDictionary.Add(entityKey, options);

      // Only ExplorerView and Map sources record the key, each list at most once; Unknown adds
      // options without recording a source.
      if (source == DisplaySource.ExplorerView && !_explorerEntityKeys.Contains(entityKey))
      {
        _explorerEntityKeys.Add(entityKey);
      }
      else if (source == DisplaySource.Map && !_mapEntityKeys.Contains(entityKey))
      {
        _mapEntityKeys.Add(entityKey);
      }
    }

    /// <summary>
    /// List of entities keys to be retrieved
    /// </summary>
    public List<long> EntityKeys
    {
      get { return _entityKeys; }
    }

    /// <summary>
    /// List of Explorer entities keys to be retrieved
    /// </summary>
    public List<long> ExplorerEntityKeys
    {
      get { return _explorerEntityKeys; }
    }

    /// <summary>
    /// List of Map entities keys to be retrieved
    /// </summary>
    public List<long> MapEntityKeys
    {
      get { return _mapEntityKeys; }
    }

    /// <summary>
    /// Dictionary of entity keys and its correspoding property options 
    /// </summary>
    public Dictionary<long, PropertyOptions> PropertyOptionsDictionary
    {
      get {return _propertyOptionsDictionary;}
    }

    public enum DisplaySource
    {
      Unknown,

      Map,

      ExplorerView,
    }
    #endregion

    #region Variables
    /// <summary>
    /// Stores entity property options dictionary
    /// </summary>
    private Dictionary<long, PropertyOptions> _propertyOptionsDictionary;

    /// <summary>
    /// Stores entity keys
    /// </summary>
    private List<long> _entityKeys;

    /// <summary>
    /// Stores Explorer entity keys
    /// </summary>
    private List<long> _explorerEntityKeys;

    /// <summary>
    /// Stores Map entity keys
    /// </summary>
    private List<long> _mapEntityKeys;
    #endregion
  }
}

/*
 * Keeps per-user and shared preference objects in two in-memory lists, filled from the server by
 * PopulateCaches and written back through entity data services. Each object is wrapped with its
 * assembly-qualified type name, serialized to data contract XML, UTF-8 encoded and compressed into
 * a preference's Value; reading reverses these steps and resolves the concrete type with
 * Type.GetType. Cache entries are keyed by Identifier plus the runtime type's name with generic
 * arguments, and that same name is written to the preference's Grouping. The region context
 * configuration is held in its own field and is added only when user preferences are built for
 * saving or refreshed. Subscriptions made in the constructor route save requests, server create
 * and update notifications and planning session changes into the caches until Dispose removes
 * them, and a timer started by StartAutoSave calls SaveAll at a fixed interval.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Fenrario.Base.IO;
using Fenrario.Base.SystemExtensions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Base.Persistence;
using System.Runtime.Serialization;
using Fenrario.Base.Temporal;
using System.Timers;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	/// <summary>
	/// Service class to handle server-side preferences
	/// </summary>
	public class ServerPersistableDataService : IDisposable
	{
		/// <summary>
		/// Resolves the data services, routing service, user session and the Guid registered under
		/// "ClientGuid" at each use rather than holding them, so each call gets whatever the
		/// container currently returns.
		/// </summary>
		private IUnityContainer _container;
		private IEventAggregator _eventAggregator;
		private ICustomLogger _logger;
		/// <summary>
		/// Held outside _userPersistableDataCache and loaded lazily the first time
		/// RetrieveUserPersistableData is asked for this type. BuildClientUserPreferencesFromCache
		/// and HandlePlanningSessionContextChanged read its DefaultRegionContext, so that request
		/// has to have happened before either of them runs.
		/// </summary>
		private RegionContextConfiguration _regionContextConfiguration;
		/// <summary>
		/// The client preference auto save interval in minutes
		/// </summary>
		private static int _autoSaveIntervalInMinutes = 20;

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread pool thread, not the UI thread. Null
		/// means auto save is off, and StartAutoSave only creates a timer while this is null, so at
		/// most one is running.
		/// </summary>
		private Timer _autoSaveTimer;
		private IUserMessageService _messageService;
		private IClientConfigurationDataService _clientConfigurationDataService;
		/// <summary>
		/// Both caches stay null until PopulateCaches fills them. Each public retrieval method
		/// calls PopulateCaches first whenever its cache is still null. Entries are matched on
		/// Identifier together with GetNameWithGenericArgs of their runtime type.
		/// </summary>
		private List<ServerPersistableData> _sharedPersistableDataCache;
		private List<ServerPersistableData> _userPersistableDataCache;
		/// <summary>
		/// Used as the identifier when a caller of RetrieveUserPersistableData gives none, so every
		/// such caller of one type gets the same cached instance.
		/// </summary>
		private const string _defaultIdentifierString = "Default";

		/// <summary>
		/// The same handler is subscribed to both the updated and the created event of each
		/// preference type, so newly created server entities update the cache in the same way as
		/// updated ones. Dispose unsubscribes exactly these six subscriptions.
		/// </summary>
		public ServerPersistableDataService(IUnityContainer container, IEventAggregator eventAggregator, ICustomLogger logger, IUserMessageService userMessageService,IClientConfigurationDataService clientConfigurationDataService)
		{
			_container = container;
			_eventAggregator = eventAggregator;
			_messageService = userMessageService;
			_clientConfigurationDataService = clientConfigurationDataService;
			_logger = logger;
			// Names the logger after the runtime type, so a subclass logs under its own name.
			_logger.SetLoggerName(GetType());

			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ClientUserPreference>>().Subscribe(ClientUserPreferenceUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<ClientUserPreference>>().Subscribe(ClientUserPreferenceUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ClientSharedPreference>>().Subscribe(ClientSharedPreferenceUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<ClientSharedPreference>>().Subscribe(ClientSharedPreferenceUpdatedHandler);

			_eventAggregator.GetEvent<SavePersistableDataEvent>().Subscribe(SavePersistableDataHandler);

			_eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandlePlanningSessionContextChanged);
		}

		/// <summary>
		/// Envelope stored, after compression, as a preference's Value. The inner XML string comes
		/// from serializing the concrete object, and the type name tells DecompressAndDeserialize
		/// which type to deserialize that string into.
		/// </summary>
		[DataContract]
		class PreferenceValueObject
		{
			[DataMember]
			public string PersistableDataTypeName { get; set; }
			[DataMember]
			public string PersistableDataXML { get; set; }
		}

		/// <summary>
		/// Loads all the client preferences for the client and user and caches them in memory
		/// </summary>
		public bool PopulateCaches()
		{
			// The options filter only on this client application's GUID, so every preference of
			// that client is loaded. If a Retrieve returns null, the matching cache is left as it
			// was and the method still returns true.
			RetrievalOptions userPreferenceRetrievalOptions = BuildRetrievalOptions<ClientUserPreference>();

			try
			{
				List<ClientUserPreference> clientUserPreferences = GetClientUserPreferenceDataService().Retrieve(userPreferenceRetrievalOptions);

				if (clientUserPreferences != null)
				{
					// The cache is rebuilt on the UI thread, and this thread waits for it.
					// Handlers that run through RunOnUI therefore never see a list that is only
					// partly filled.
					ThreadHelper.RunOnUIAndWait(() =>
					{
						// Build the user cache and remove any invalid preferences
						BuildClientUserCacheFromPreferences(clientUserPreferences);
					});
				}
			}
			catch (Exception exception)
			{
				// Returning here skips the shared retrieval, so the shared cache keeps its
				// previous contents, which may still be null.
				_logger.LogError("Error retrieving user data in PopulateCaches()", exception);

				return false;
			}

			RetrievalOptions sharedPreferenceRetrievalOptions = BuildRetrievalOptions<ClientSharedPreference>();

			try
			{
				// No validation or any logic on the server side, just pull the data does exists
				List<ClientSharedPreference> clientSharedPreferences = GetClientSharedPreferenceDataService().Retrieve(sharedPreferenceRetrievalOptions);

				if (clientSharedPreferences != null)
				{
					ThreadHelper.RunOnUIAndWait(() =>
					{
						// Build the shared cache and remove any invalid preferences
						BuildClientSharedCacheFromPreferences(clientSharedPreferences);
					});
				}
			}
			catch (Exception exception)
			{
				_logger.LogError("Error retrieving shared data in PopulateCaches()", exception);

				return false;
			}
			return true;
		}

		/// <summary>
		/// Retrieves PuserPersistableData of given identifier
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="identifier"></param>
		/// <returns></returns>
		public T RetrieveUserPersistableData<T>(string identifier = _defaultIdentifierString) where T : ServerPersistableData, new()
		{
			// This type bypasses the cache entirely: the identifier argument is ignored, and the
			// single instance loaded once by RetrieveRegionContextConfiguration is returned on
			// every call.
			if (typeof(T) == typeof(RegionContextConfiguration))
			{
				if (_regionContextConfiguration == null)
				{
					_regionContextConfiguration = RetrieveRegionContextConfiguration();
				}
				return _regionContextConfiguration as T;
			}

			// The bool result of PopulateCaches is not checked here; lookup goes ahead with
			// whatever the cache holds.
			if (_userPersistableDataCache == null)
			{
				PopulateCaches();
			}

			// The name comparison makes the match exact, not only assignable. If T is Foo and a
			// cached Bar derived from Foo has identifier "Default", then po is T is true, but the
			// names differ, so that entry is skipped.
			T persistableData = _userPersistableDataCache.FirstOrDefault(po => po is T && po.Identifier == identifier && po.GetType().GetNameWithGenericArgs() == typeof(T).GetNameWithGenericArgs()) as T;

			if (persistableData == null)
			{
				// The requested data has not been stored yet, created a new default instance of the requested type
				persistableData = new T();
				// The identifier is assigned after SetDefaults, so SetDefaults cannot override it.
				// DomainInstance stays null, so CreateClientUserPreference marks this object as
				// Create on its first save.
				persistableData.SetDefaults();
				persistableData.Identifier = identifier;

				// Add the default data to the cache so that future calls will retrieve the same instance
				_userPersistableDataCache.Add(persistableData);
			}


			return persistableData;
		}

		/// <summary>
		/// Retrieves PluserPersistableData of specified type
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public List<T> RetrieveAllUserPersistableData<T>() where T : ServerPersistableData
		{
			if (_userPersistableDataCache == null)
			{
				PopulateCaches();
			}

			// OfType includes subclasses, unlike the exact-name match in the single retrieval. The
			// region context configuration is never in this list.
			return _userPersistableDataCache.OfType<T>().ToList();
		}

		/// <summary>
		/// Retrieves shared persistable data of specified type T
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public List<T> RetrieveAllSharedPersistableData<T>() where T : ServerPersistableData
		{
			if (_sharedPersistableDataCache == null)
			{
				PopulateCaches();
			}

			// Returns a new list, so callers can add or remove entries without touching the cache;
			// the objects themselves are the cached instances.
			return _sharedPersistableDataCache.OfType<T>().ToList();
		}

		/// <summary>
		/// Retrieves shared persistable data of specified identifier
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="identifier"></param>
		/// <returns></returns>
		public T RetrieveSharedPersistableData<T>(string identifier) where T : ServerPersistableData, new()
		{
			if (_sharedPersistableDataCache == null)
			{
				PopulateCaches();
			}

			// A cache hit returns at once without a server call. On a miss the server is queried
			// by Identifier and Grouping, and the result is written into the cache.
			T persistableData = _sharedPersistableDataCache.FirstOrDefault(po => po is T && po.Identifier == identifier && po.GetType().GetNameWithGenericArgs() == typeof(T).GetNameWithGenericArgs()) as T;

			if(persistableData != null)
				return persistableData;

			// Grouping is compared with T's name with generic arguments, the same value
			// CreateClientSharedPreference writes. BuildRetrievalOptions also ANDs in the client
			// GUID.
			RetrievalOptions retrievalOptions = BuildRetrievalOptions<ClientSharedPreference>(
				new AndExpression
				{
					Expressions = new SimpleExpressionBase[] 
					{
						new EqualToExpression { PropertyName = "Identifier", Value = identifier },
						new EqualToExpression { PropertyName = "Grouping", Value = typeof(T).GetNameWithGenericArgs() }
					}
				});

			try
			{
				List<ClientSharedPreference> clientSharedPreferences = GetClientSharedPreferenceDataService().Retrieve(retrievalOptions);

				if (clientSharedPreferences != null)
				{
					// Only the first match is used. An empty result goes to the else branch below,
					// which removes any cached entry with this identifier and type name.
					ClientSharedPreference clientSharedPreference = clientSharedPreferences.FirstOrDefault();

					if (clientSharedPreference != null)
					{
						ServerPersistableData newCachePO = DecompressAndDeserialize(clientSharedPreference.Value);

						// A value that cannot be deserialized, or that holds a
						// RegionContextConfiguration, is neither cached nor returned; the method
						// falls through to return null.
						if (newCachePO != null && !(newCachePO is RegionContextConfiguration))
						{
							newCachePO.Identifier = clientSharedPreference.Identifier;
							newCachePO.DomainInstance = clientSharedPreference.DomainInstance;

							// Update or Add the new client shared preference to the cache
							int index = _sharedPersistableDataCache.FindIndex(p => p.Identifier == identifier && p.GetType().GetNameWithGenericArgs() == typeof(T).GetNameWithGenericArgs());
							// Replacing the entry in place keeps its position in the list; a
							// missing key is added at the end.
							if (index >= 0)
							{
								_sharedPersistableDataCache[index] = newCachePO;
							}
							else
							{
								_sharedPersistableDataCache.Add(newCachePO);
							}
							return newCachePO as T;
						}
					}
					else
					{
						// The retrieved shared preference does not exist anymore, removed it from the cache
						_sharedPersistableDataCache.Remove(_sharedPersistableDataCache.FirstOrDefault(p => p.Identifier == identifier && p.GetType().GetNameWithGenericArgs() == typeof(T).GetNameWithGenericArgs()));
					}
				}
			}
			catch (Exception exception)
			{
				// Failures are logged and end in null, the same result as a preference that does
				// not exist.
				_logger.LogError("Error in RetrieveSharedPreference()", exception);
			}
			return null;
		}

		/// <summary>
		/// Retrieves UserPersistableData of given identifier throug retrieval option
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="identifier"></param>
		/// <returns></returns>
		public T RetrieveUserPersistableDataFromServer<T>(string identifier) where T : ServerPersistableData, new()
		{
			// Unlike the shared variant, this never checks the cache first: it always asks the
			// server and then replaces or adds the cache entry with the server's copy.
			RetrievalOptions retrievalOptions = BuildRetrievalOptions<ClientUserPreference>(
				new AndExpression
				{
					Expressions = new SimpleExpressionBase[] 
					{
						new EqualToExpression { PropertyName = "Identifier", Value = identifier },
						new EqualToExpression { PropertyName = "Grouping", Value = typeof(T).GetNameWithGenericArgs() }
					}
				});

			try
			{
				List<ClientUserPreference> clientUserPreferences = GetClientUserPreferenceDataService().Retrieve(retrievalOptions);

				if (clientUserPreferences != null)
				{
					ClientUserPreference clientUserPreference = clientUserPreferences.FirstOrDefault();

					if (clientUserPreference != null)
					{
						ServerPersistableData newCachedPO = DecompressAndDeserialize(clientUserPreference.Value);

						// Stored RegionContextConfiguration values are excluded, because that
						// object is managed only through _regionContextConfiguration.
						if (newCachedPO != null && !(newCachedPO is RegionContextConfiguration))
						{
							newCachedPO.Identifier = clientUserPreference.Identifier;
							newCachedPO.DomainInstance = clientUserPreference.DomainInstance;

							// Update or Add the new client user preference to the cache
							var index = _userPersistableDataCache.FindIndex(p => p.Identifier == identifier && p.GetType().GetNameWithGenericArgs() == typeof(T).GetNameWithGenericArgs());
							if (index >= 0)
							{
								_userPersistableDataCache[index] = newCachedPO;
							}
							else
							{
								_userPersistableDataCache.Add(newCachedPO);
							}
							// The returned object is the same instance now held in the cache, so
							// later changes to it are included in the next SaveAll.
							return newCachedPO as T;
						}
					}
					else
					{
						// The retrieved user preference does not exist anymore, remove it from the cache
						_userPersistableDataCache.Remove(_userPersistableDataCache.FirstOrDefault(p => p.Identifier == identifier && p.GetType().GetNameWithGenericArgs() == typeof(T).GetNameWithGenericArgs()));
					}
				}
			}
			catch (Exception exception)
			{
				_logger.LogError("Error in RetrieveSharedPreference()", exception);
			}

			return null;
		}

		/// <summary>
		/// Clears enterprise perspective grid configuration view entity keys list from client shared preference
		/// </summary>
		/// <param name="identifier"> identifier corresponding to enterprise perspective grid configuration</param>
		public List<long> RefreshPrimaryEnterpriseViewConfigurationViewEntityKeys(string identifier)
		{
			// Grouping is the fixed literal "PrimaryEnterpriseView", which is the value
			// CreateClientSharedPreference writes for a type of that name.
			RetrievalOptions retrievalOptions = BuildRetrievalOptions<ClientSharedPreference>(
				new AndExpression
				{
					Expressions = new SimpleExpressionBase[] 
					{
						new EqualToExpression { PropertyName = "Identifier", Value = identifier },
						new EqualToExpression { PropertyName = "Grouping", Value = "PrimaryEnterpriseView" }
					}
				});

			try
			{
				// Reads the PrimaryEnterpriseViewEntityKeys field that
				// CreateClientSharedPreference copies from the object, taken from the first
				// matching preference, rather than deserializing Value. The shared cache is not
				// touched.
				return GetClientSharedPreferenceDataService().Retrieve(retrievalOptions).Select(p => p.PrimaryEnterpriseViewEntityKeys).FirstOrDefault().ToList();
			}
			catch (Exception exception)
			{
				_logger.LogError("Error in RefreshPrimaryEnterpriseViewConfigurationViewEntityKeys()", exception);
				return null;
			}
		}

		/// <summary>
		/// Retrieve all the shared persistableData in client shared preference format
		/// </summary>
		/// <typeparam name="T"> Shared persistabledata typel.</typeparam>
		/// <param name="identifier"> Optional identifier.</param>
		/// <returns> Returns the client shared preferences of shared persistable data</returns>
		public List<ClientSharedPreference> RetrievedSharedPersistableDataInClientSharedPreferenceFormat<T>(string identifier = null)
		{
			// Left empty when no identifier is given; in that case it is not placed in the
			// expression below.
			EqualToExpression identifierExpression = new EqualToExpression();

			if (identifier != null)
			{
				identifierExpression.PropertyName = "Identifier";
				identifierExpression.Value = identifier;
			}

			EqualToExpression groupingExpression = new EqualToExpression { PropertyName = "Grouping", Value = typeof(T).GetNameWithGenericArgs() };

			// With a null identifier the AND holds only the grouping test, so every shared
			// preference of type T for this client is returned.
			SimpleExpressionBase additionalExpression = (identifier != null) ? new AndExpression { Expressions = new SimpleExpressionBase[] { identifierExpression, groupingExpression } } : new AndExpression { Expressions = new SimpleExpressionBase[] { groupingExpression } };

			RetrievalOptions retrievalOptions = BuildRetrievalOptions<ClientSharedPreference>(additionalExpression);

			try
			{
				// Returns the raw server entities without deserializing them and without updating
				// the shared cache.
				return GetClientSharedPreferenceDataService().Retrieve(retrievalOptions).ToList();
			}
			catch (Exception exception)
			{
				_logger.LogError("Error in RefreshPrimaryEnterpriseViewConfigurationViewEntityKeys()", exception);
				return null;
			}
		}

		/// <summary>
		/// Saves all preferences to the database
		/// </summary>
		public void SaveAll()
		{
			// The busy check is made only for users with planning permission. If the territory
			// data store is busy, the save is skipped silently, and an auto save simply waits for
			// its next tick.
			if (UserPermissions.HasPlanning)
			{
				ITerritoryDataStore terrotoryDataStore = ServiceLocator.Current.GetInstance<ITerritoryDataStore>();

				// Do not save preferences if currently a save on the layout configuration is happening
				if (terrotoryDataStore != null && terrotoryDataStore.IsBusy)
				{
					return;
				}
			}

			List<ClientUserPreference> clientUserPreferences = null;
			// The list is built on the UI thread, where the update handlers also change cached
			// objects, so serialization sees each object between changes. This thread waits for
			// the result.
			ThreadHelper.RunOnUIAndWait(() =>
				{
					// Build the user preferences from the cache
					clientUserPreferences = BuildClientUserPreferencesFromCache();
				});

			// Only user preferences are saved here; shared preferences are written only one at a
			// time through Save.
			SavePreferences(clientUserPreferences, GetClientUserPreferenceDataService());
		}

		/// <summary>
		/// Saves user and shared preferences to the database
		/// </summary>
		/// <param name="persistableData"></param>
		public void Save(ServerPersistableData persistableData)
		{
			// IsShared selects both the entity type and the data service. The object's
			// DomainInstance is not set here; ClientUserPreferenceUpdatedHandler or
			// ClientSharedPreferenceUpdatedHandler sets it when a matching created or updated
			// event is published.
			if (!persistableData.IsShared)
			{
				ClientUserPreference clientUserPreference = null;
				ThreadHelper.RunOnUIAndWait(() => { clientUserPreference = CreateClientUserPreference(persistableData); });

				List<ClientUserPreference> clientUserPreferences = new List<ClientUserPreference> { clientUserPreference };

				SavePreferences(clientUserPreferences, GetClientUserPreferenceDataService());
			}
			else
			{
				ClientSharedPreference clientSharedPreference = null;

				ThreadHelper.RunOnUIAndWait(() => { clientSharedPreference = CreateClientSharedPreference(persistableData); });

				List<ClientSharedPreference> clientSharedPreferences = new List<ClientSharedPreference> { clientSharedPreference };

				SavePreferences(clientSharedPreferences, GetClientSharedPreferenceDataService());
			}
		}

		/// <summary>
		/// Starts the client preference auto save timer
		/// </summary>
		public void StartAutoSave()
		{
			if (_autoSaveTimer == null)
			{
				// 20 minutes × 60 × 1000 gives an interval of 1,200,000 ms. The static value is
				// read only when the timer is created, and a System.Timers.Timer repeats by
				// default.
				_autoSaveTimer = new Timer(_autoSaveIntervalInMinutes * 60 /*Sec*/ * 1000 /*MlSec*/);
				_autoSaveTimer.Elapsed += AutoSaveTimer_Elapsed;
				_autoSaveTimer.Start();
			}
		}

		/// <summary>
		/// Stops the client preference auto save timer
		/// </summary>
		public void StopAutoSave()
		{
			if (_autoSaveTimer != null)
			{
				// Detaching the handler and setting the field to null lets a later StartAutoSave
				// create a new timer with a single subscription.
				_autoSaveTimer.Elapsed -= AutoSaveTimer_Elapsed;
				_autoSaveTimer.Stop();
				_autoSaveTimer = null;
			}
		}

		/// <summary>
		/// Deletes an preference from the database
		/// </summary>
		/// <param name="persistableData"></param>
		public void Delete(ServerPersistableData persistableData)
		{
			if (!persistableData.IsShared)
			{
				ClientUserPreference clientUserPreference = null;
				ThreadHelper.RunOnUIAndWait(() =>
				{
					clientUserPreference = CreateClientUserPreference(persistableData);
					// Overrides the Create or Update action that CreateClientUserPreference chose,
					// so the entity carries the key and version of the stored preference into the
					// delete call.
					clientUserPreference.Action = ActionType.Delete;
				});

				try
				{
					// The cache entry is removed, and EntitiesDeletedEvent is published with the
					// original object, only when Delete reports success. Exceptions other than
					// SaveFailureException are only logged.
					if (GetClientUserPreferenceDataService().Delete(new List<ClientUserPreference> { clientUserPreference }))
					{
						var index = _userPersistableDataCache.FindIndex(p => p.Identifier == persistableData.Identifier && p.GetType().GetNameWithGenericArgs() == persistableData.GetType().GetNameWithGenericArgs());
						_userPersistableDataCache.RemoveAt(index);
						_eventAggregator.GetEvent<EntitiesDeletedEvent<ServerPersistableData>>().Publish(new List<ServerPersistableData> { persistableData });
					}
				}
				catch (Exception exception)
				{
					_logger.LogError("Error in Delete Preferences()", exception);

					if (exception is SaveFailureException)
					{
						HandleSaveFailureException(exception as SaveFailureException);
					}
				}
			}
			else
			{
				ClientSharedPreference clientSharedPreference = null;
				ThreadHelper.RunOnUIAndWait(() =>
				{
					clientSharedPreference = CreateClientSharedPreference(persistableData);
					clientSharedPreference.Action = ActionType.Delete;
				});
				try
				{
					// The shared getter does not set HandleServerErrors, so it is switched off
					// here so that the SaveFailureException details checked below reach this
					// method.
					IEntityDataService<ClientSharedPreference> clientSharedPreferenceDataService = GetClientSharedPreferenceDataService();

					// This instructs the LocalEntityDataServiceBase<EntityType> instance to skip unpacking the server errors and just return FaultExceptions instead.
					clientSharedPreferenceDataService.HandleServerErrors = false;

					if (clientSharedPreferenceDataService.Delete(new List<ClientSharedPreference> { clientSharedPreference }))
					{
						var index = _sharedPersistableDataCache.FindIndex(p => p.Identifier == persistableData.Identifier && p.GetType().GetNameWithGenericArgs() == persistableData.GetType().GetNameWithGenericArgs());
						_sharedPersistableDataCache.RemoveAt(index);
						_eventAggregator.GetEvent<EntitiesDeletedEvent<ServerPersistableData>>().Publish(new List<ServerPersistableData> { persistableData });
					}
				}
				catch (Exception exception)
				{
					_logger.LogError("Error in Delete Preferences()", exception);

					SaveFailureException saveFailureException = exception as SaveFailureException;

					if (saveFailureException != null)
					{
						HandleSaveFailureException(saveFailureException);

						// Only the first failure result is checked. For EntityIsReferenced the
						// message depends on whether the object is an enterprise default or of the
						// PrimaryEnterpriseView type; any other error goes to the generic failure
						// display. HandleSaveFailureException has already run in either case.
						if (saveFailureException.FailureResults.Any() && saveFailureException.FailureResults.First().Error != null && saveFailureException.FailureResults.First().Error.Code.Status == ErrorCode.EntityIsReferenced)
						{
							if (persistableData.IsEnterpriseDefault)
							{
								string message = string.Format(ProjectResources.EnterprisePerspectiveDeleteErrorMessage, clientSharedPreference.Identifier);
								_messageService.ShowMessage(message, ProjectResources.EnterprisePerspectiveDeleteErrorCaption);
							}
							else if (persistableData.GetType().GetNameWithGenericArgs() == "PrimaryEnterpriseView")
							{
								string message = string.Format(ProjectResources.PrimaryEnterpriseViewDeleteErrorMessage, clientSharedPreference.Identifier);
								_messageService.ShowMessage(message, ProjectResources.PrimaryEnterpriseViewDeleteErrorCaption);
							}
						}
						else
						{
							// An empty entity list is passed, so the display is built from the
							// failure results alone.
							ServiceTool.ShowSaveFailureResultsMessage(ActionType.Delete, new List<ClientSharedPreference>(), saveFailureException.FailureResults.ToList(), _logger);
						}
					}
				}
			}
		}

		/// <summary>
		/// Remove enterprise perspective from usergroup
		/// </summary>
		/// <param name="layoutPerspective"> EnterprisePerspective ClientSharedPreference</param>
		public void RemoveEnterprisePerspectiveFromUserGroups(ServerPersistableData layoutPerspective)
		{
			// Sends the entity key of the object's DomainInstance, so the object must already have
			// been saved and had its DomainInstance filled in. The user session GUID identifies
			// this client to the routing service.
			using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
			{
				// Stamp in session guide for the client
				SessionHeader sessionHeader = new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };

				RemoveEnterprisePerspectiveRequest request = new RemoveEnterprisePerspectiveRequest(sessionHeader, layoutPerspective.DomainInstance.EntityKey);
				RemoveEnterprisePerspectiveResponse response = null;
				try
				{
					using (_logger.CreateDebugScope("Server: RoutingService.RemoveEnterprisePerspective"))
					{
						response = _container.Resolve<IRoutingService>().RemoveEnterprisePerspective(request);
					}
				}
				catch (Exception exception)
				{
					// A server failure is reported through ServiceTool and ends the method, so no
					// update event is published.
					ServiceTool.HandleServerException(exception, "RoutingService.RemoveEnterprisePerspective", ProjectResources.RemoveEnterprisePerspectiveError, _logger);
					return;
				}

				if (response.RemoveEnterprisePerspectiveResult != null)
				{
					List<UserGroup> updatedUserGroups = new List<UserGroup>();
					// Skips results that carry an error or hold something other than a UserGroup.
					// Nothing is published when no user group came back.
					foreach (SaveResult result in response.RemoveEnterprisePerspectiveResult.Where(result => result.Error == null && result.Object is UserGroup))
					{
						updatedUserGroups.Add(result.Object as UserGroup);
					}

					if (updatedUserGroups.Any())
					{
						// PublishOnUI lets UI-bound subscribers handle the changed user groups on
						// the UI thread even though this method can run elsewhere.
						_eventAggregator.GetEvent<EntitiesUpdatedEvent<UserGroup>>().PublishOnUI(updatedUserGroups);
					}
				}
			}
		}

		/// <summary>
		/// Call server method to remove client shared preference
		/// </summary>
		/// <param name="preference">client shared preference</param>
		public void RemoveClientSharedPreference(ServerPersistableData preference)
		{
			// Follows the same request, error and publishing steps as
			// RemoveEnterprisePerspectiveFromUserGroups, but calls RemoveClientSharedPreference on
			// the routing service.
			using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
			{
				// Stamp in session guide for the client
				SessionHeader sessionHeader = new SessionHeader { SessionGuid = _container.Resolve<UserSession>().Guid };

				RemoveClientSharedPreferenceRequest request = new RemoveClientSharedPreferenceRequest(sessionHeader, preference.DomainInstance.EntityKey);
				RemoveClientSharedPreferenceResponse response = null;
				try
				{
					using (_logger.CreateDebugScope("Server: RoutingService.RemoveClientSharedPreference"))
					{
						response = _container.Resolve<IRoutingService>().RemoveClientSharedPreference(request);
					}
				}
				catch (Exception exception)
				{
					ServiceTool.HandleServerException(exception, "RoutingService.RemoveClientSharedPreference", ProjectResources.RemoveClientSharedPreferenceError, _logger);
					return;
				}

				if (response.RemoveClientSharedPreferenceResult != null)
				{
					List<UserGroup> updatedUserGroups = new List<UserGroup>();
					foreach (SaveResult result in response.RemoveClientSharedPreferenceResult.Where(result => result.Error == null && result.Object is UserGroup))
					{
						updatedUserGroups.Add(result.Object as UserGroup);
					}

					if (updatedUserGroups.Any())
					{
						_eventAggregator.GetEvent<EntitiesUpdatedEvent<UserGroup>>().PublishOnUI(updatedUserGroups);
					}
				}
			}
		}

		/// <summary>
		/// Default timer event handler to auto save the client preferences
		/// </summary>
		/// <param name="sender">The auto save timer</param>
		/// <param name="unused"></param>
		private void AutoSaveTimer_Elapsed(object sender, EventArgs unused)
		{
			// Do not save if is still ongoing call.
			if (EntityDataService.OpenRetrievalRequests.Count > 0 || RouteManipulationService.OpenManipulationCalls.Count > 0)
			{
				// A tick is skipped while any retrieval or route manipulation call is open; the
				// next attempt comes one full interval later.
				_logger.LogWarning("Skipping auto-save of client user preferences since there is an web service call in progress.");
				return;
			}

			// Runs on the timer's thread pool thread; SaveAll moves the cache reading onto the UI
			// thread itself.
			SaveAll();
		}

		private void BuildClientUserCacheFromPreferences(IEnumerable<ClientUserPreference> clientUserPreferences)
		{
			// The new list replaces the old cache before it is filled, so defaults that
			// RetrieveUserPersistableData added earlier and never saved are dropped.
			_userPersistableDataCache = new List<ServerPersistableData>();

			List<ClientUserPreference> invalidClientUserPreferences = new List<ClientUserPreference>();

			foreach (ClientUserPreference clientUserPreference in clientUserPreferences)
			{
				ServerPersistableData newCachedPO = DecompressAndDeserialize(clientUserPreference.Value);
				if (newCachedPO == null)
				{
					// A value that cannot be read is marked for deletion rather than skipped, so
					// it is collected and removed from the server below.
					_logger.LogWarning("ClientUserPreference could not be deserialized, preference will be delete. Preference Value: \r\n" + clientUserPreference.Value);
					clientUserPreference.Action = ActionType.Delete;
					invalidClientUserPreferences.Add(clientUserPreference);
				}
				else if (!(newCachedPO is RegionContextConfiguration))
				{
					// Stored RegionContextConfiguration preferences are left out, because that
					// object lives in _regionContextConfiguration and is loaded separately by
					// RetrieveRegionContextConfiguration.
					newCachedPO.Identifier = clientUserPreference.Identifier;
					newCachedPO.DomainInstance = clientUserPreference.DomainInstance;
					_userPersistableDataCache.Add(newCachedPO);
				}
			}

			// remove any stale client user preferences from the database that could not be deserialized
			if (invalidClientUserPreferences.Any())
			{
				// Runs inside the caller's RunOnUIAndWait, so this server delete happens on the UI
				// thread. Its result is not checked.
				GetClientUserPreferenceDataService().Delete(invalidClientUserPreferences);
			}
		}

		private List<ClientUserPreference> BuildClientUserPreferencesFromCache()
		{
			List<ClientUserPreference> clientUserPreferences = new List<ClientUserPreference>();

			// Make sure to persist all the current cached client user preferences
			List<ServerPersistableData> cachedPreferences = _userPersistableDataCache.ToList();

			// Update the current planning session context location if it is different from the default
			if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.RegionEntityKey == _regionContextConfiguration.DefaultRegionContext.RegionEntityKey)
			{
				// When the current session belongs to the default region, its key is written into
				// the configuration before serialization, so the saved default session matches the
				// session in use.
				_regionContextConfiguration.DefaultPlanningSessionContextEntityKey = PlanningSessionContext.GetCurrentSessionKey();
			}

			// Add the default region context since that is not cached in _userPersistableDataCache member
			cachedPreferences.Add(_regionContextConfiguration);

			// Each object becomes a Create or an Update depending on whether it has a
			// DomainInstance; SavePreferences then splits them on that action.
			foreach (ServerPersistableData cachePO in cachedPreferences)
			{
				ClientUserPreference clientUserPreference = CreateClientUserPreference(cachePO);

				clientUserPreferences.Add(clientUserPreference);
			}

			return clientUserPreferences;
		}

		private void BuildClientSharedCacheFromPreferences(IEnumerable<ClientSharedPreference> clientSharedPreferences)
		{
			// Follows the same steps as BuildClientUserCacheFromPreferences: it replaces the list,
			// skips region configurations, and deletes unreadable values from the server.
			_sharedPersistableDataCache = new List<ServerPersistableData>();
			List<ClientSharedPreference> invalidClientSharedPreferences = new List<ClientSharedPreference>();

			foreach (ClientSharedPreference clientSharedPreference in clientSharedPreferences)
			{
				ServerPersistableData newCachedPO = DecompressAndDeserialize(clientSharedPreference.Value);

				if (newCachedPO == null)
				{
					_logger.LogWarning("ClientSharedPreference could not be deserialized, preference will be delete. Preference Value: \r\n" + clientSharedPreference.Value);
					clientSharedPreference.Action = ActionType.Delete;
					invalidClientSharedPreferences.Add(clientSharedPreference);
				}
				else if (!(newCachedPO is RegionContextConfiguration))
				{
					newCachedPO.Identifier = clientSharedPreference.Identifier;
					newCachedPO.DomainInstance = clientSharedPreference.DomainInstance;
					_sharedPersistableDataCache.Add(newCachedPO);
				}
			}

			// remove any stale client shared preferences from the database that could not be deserialized
			if (invalidClientSharedPreferences.Any())
			{
				GetClientSharedPreferenceDataService().Delete(invalidClientSharedPreferences);
			}
		}

		/// <summary>
		/// Creates a new ClientPreference instance from a ClientPreferenceCache object
		/// </summary>
		/// <param name="persistableData"></param>
		private ClientUserPreference CreateClientUserPreference(ServerPersistableData persistableData)
		{
			// A null DomainInstance means the object was never stored, so it becomes a Create.
			// Otherwise the Update carries EntityKey and Version, which the server checks for
			// stale versions that HandleSaveFailureException then handles.
			var clientUserPreference = new ClientUserPreference();

			if (persistableData.DomainInstance == null)
			{
				clientUserPreference.Action = ActionType.Create;
			}
			else
			{
				clientUserPreference.Action = ActionType.Update;
				clientUserPreference.EntityKey = persistableData.DomainInstance.EntityKey;
				clientUserPreference.Version = persistableData.DomainInstance.Version;
			}

			clientUserPreference.Identifier = persistableData.Identifier;
			// Grouping is the runtime type's name, which the cache lookups and the server queries
			// by Grouping depend on.
			clientUserPreference.Grouping = persistableData.GetType().GetNameWithGenericArgs();
			clientUserPreference.ClientApplicationIdentifier = _container.Resolve<Guid>("ClientGuid");
			clientUserPreference.Value = SerializeAndCompress(persistableData);

			return clientUserPreference;
		}

		/// <summary>
		/// Creates a new ClientPreference instance from a ClientPreferenceCache object
		/// </summary>
		/// <param name="persistableData"></param>
		private ClientSharedPreference CreateClientSharedPreference(ServerPersistableData persistableData)
		{
			// Uses the same Create or Update rule and the same fields as
			// CreateClientUserPreference, plus the extra entity keys copied below.
			var clientSharedPreference = new ClientSharedPreference();

			if (persistableData.DomainInstance == null)
			{
				clientSharedPreference.Action = ActionType.Create;
			}
			else
			{
				clientSharedPreference.Action = ActionType.Update;
				clientSharedPreference.EntityKey = persistableData.DomainInstance.EntityKey;
				clientSharedPreference.Version = persistableData.DomainInstance.Version;
			}

			clientSharedPreference.Identifier = persistableData.Identifier;
			clientSharedPreference.Grouping = persistableData.GetType().GetNameWithGenericArgs();
			clientSharedPreference.ClientApplicationIdentifier = _container.Resolve<Guid>("ClientGuid");
			clientSharedPreference.Value = SerializeAndCompress(persistableData);

			// For the PrimaryEnterpriseView type, the key list is also copied into its own field
			// so that RefreshPrimaryEnterpriseViewConfigurationViewEntityKeys can read it without
			// deserializing Value.
			if (persistableData.GetType().GetNameWithGenericArgs() == "PrimaryEnterpriseView" && persistableData.PrimaryEnterpriseViewConfigurationViewEntityKeys != null)
			{
				clientSharedPreference.PrimaryEnterpriseViewEntityKeys = persistableData.PrimaryEnterpriseViewConfigurationViewEntityKeys.ToArray();
			}
			return clientSharedPreference;
		}

		/// <summary>
		/// A null payload asks for a full SaveAll; otherwise only that object is saved. Both run in
		/// the background, so the publisher does not wait for the server round trip.
		/// </summary>
		private void SavePersistableDataHandler(ServerPersistableData serverPersistableData)
		{
			if (serverPersistableData != null)
			{
				ThreadHelper.RunInBackground(delegate { Save(serverPersistableData); }, false);
			}
			else
			{
				ThreadHelper.RunInBackground(delegate { SaveAll(); }, false);
			}
		}

		/// <summary>
		/// Copies the server's DomainInstance, with its key and version, onto matching cached
		/// objects so that their next save is an Update with the current version. Value is not
		/// deserialized here; preferences with no cached match are ignored.
		/// </summary>
		private void ClientUserPreferenceUpdatedHandler(List<ClientUserPreference> preferences)
		{
			ThreadHelper.RunOnUI(() =>
				{
					// Make sure to cover all the current client user preference cache
					List<ServerPersistableData> cachedPreferences = _userPersistableDataCache.ToList();

					// Add the default region context since that is not cached in _userPersistableDataCache member
					cachedPreferences.Add(_regionContextConfiguration);

					foreach (ClientUserPreference preference in preferences)
					{
						// find the existing user preferences
						ServerPersistableData persistableData = cachedPreferences.FirstOrDefault(
							pd  => pd.Identifier == preference.Identifier &&
							        pd.GetType().GetNameWithGenericArgs() == preference.Grouping);

						if (persistableData != null)
						{
							persistableData.DomainInstance = preference.DomainInstance;
						}
					}
				});
		}

		/// <summary>
		/// Unlike the user handler, this replaces the cached object with one freshly deserialized
		/// from Value, adds it if it is missing, and republishes the results as
		/// EntitiesUpdatedEvent&lt;ServerPersistableData&gt;. The event is published even when the
		/// list is empty.
		/// </summary>
		private void ClientSharedPreferenceUpdatedHandler(List<ClientSharedPreference> preferences)
		{
			ThreadHelper.RunOnUI(() =>
				{
					List<ServerPersistableData> serverPersitableDatas = new List<ServerPersistableData>();
					//make sure to cover all the current client shared preference cache
					foreach (ClientSharedPreference clientSharedPreference in preferences)
					{
						//find the existing shared preferences
						int index = _sharedPersistableDataCache.FindIndex(pd => pd.Identifier == clientSharedPreference.Identifier &&
																				pd.GetType().GetNameWithGenericArgs() == clientSharedPreference.Grouping);
						ServerPersistableData newCachedPO = DecompressAndDeserialize(clientSharedPreference.Value);
						if (newCachedPO == null)
						{
							// An unreadable value is skipped, which leaves any existing cache
							// entry and keeps it out of the published list.
							continue;
						}
						newCachedPO.Identifier = clientSharedPreference.Identifier;
						newCachedPO.DomainInstance = clientSharedPreference.DomainInstance;

						if (index >= 0)
						{
							_sharedPersistableDataCache[index] = newCachedPO;
						}
						else
						{
							_sharedPersistableDataCache.Add(newCachedPO);
						}

						serverPersitableDatas.Add(newCachedPO);
					}
					_eventAggregator.GetEvent<EntitiesUpdatedEvent<ServerPersistableData>>().Publish(serverPersitableDatas.ToList());
				});
		}

		private RegionContextConfiguration RetrieveRegionContextConfiguration()
		{
			RegionContextConfiguration regionContextConfiguration = null;
			// The type's own name serves as the Identifier both in the query and on the object,
			// and SavePreferences looks for the same identifier to find this preference.
			string identifier = typeof(RegionContextConfiguration).GetNameWithGenericArgs();
			var identifierExpression = new EqualToExpression { PropertyName = "Identifier", Value = identifier };
			RetrievalOptions retrievalOptions = BuildRetrievalOptions<ClientUserPreference>(identifierExpression);
			// No try here, so a retrieval failure reaches the caller of
			// RetrieveUserPersistableData, and the field stays null until a later call succeeds.
			var clientUserPreferences = GetClientUserPreferenceDataService().Retrieve(retrievalOptions);

			if (clientUserPreferences != null && clientUserPreferences.Count > 0)
			{
				regionContextConfiguration = DecompressAndDeserialize(clientUserPreferences[0].Value) as RegionContextConfiguration;

				if (regionContextConfiguration != null)
				{
					regionContextConfiguration.DomainInstance = clientUserPreferences[0].DomainInstance;
					regionContextConfiguration.Identifier = identifier;
				}
			}

			// Create default value if there is none saved on server
			if (regionContextConfiguration == null)
			{
				// Used when nothing is stored or the stored value cannot be read. Its null
				// DomainInstance makes the first save a Create.
				regionContextConfiguration = new RegionContextConfiguration();
				regionContextConfiguration.SetDefaults();
				regionContextConfiguration.Identifier = identifier;
			}
			return regionContextConfiguration;
		}
		/// <summary>
		/// Always restricts the query to this client application's GUID. With an additional
		/// Identifier = X test, the result is AND(ClientApplicationIdentifier = guid, Identifier =
		/// X). Type is T's simple name, for example "ClientUserPreference".
		/// </summary>
		private RetrievalOptions BuildRetrievalOptions<T>(SimpleExpressionBase additionalExpression = null) where T : DomainEntity
		{
			var clientGuidExpressions = new EqualToExpression { PropertyName = "ClientApplicationIdentifier", Value = _container.Resolve<Guid>("ClientGuid") };
			SimpleExpressionBase expression = clientGuidExpressions;

			if (additionalExpression != null)
			{
				expression = new AndExpression { Expressions = new SimpleExpressionBase[] { clientGuidExpressions, additionalExpression } };
			}

			return new RetrievalOptions
				{
					Type = typeof(T).Name,
					PropertyInclusionMode = PropertyInclusionMode.Exclude,
					Paged = false,
					Expression = expression
				};
		}

		/// <summary>
		/// Creates and updates go out as two batches, each in its own try block, so a failed create
		/// does not stop the updates. Entities with other actions are not sent.
		/// </summary>
		private void SavePreferences<T>(List<T> preferences, IEntityDataService<T> dataService) where T : DomainEntity
		{
			List<T> createCachePOs = preferences.Where(cp => cp.Action == ActionType.Create).ToList();
			List<T> updateCachePOs = preferences.Where(cp => cp.Action == ActionType.Update).ToList();

			// Only the user preference whose identifier is the RegionContextConfiguration type
			// name is picked. For a shared list, OfType finds nothing and this stays null.
			ClientUserPreference regionContextConfigurationDataService = preferences.OfType<ClientUserPreference>().FirstOrDefault(cp => cp.Identifier == typeof(RegionContextConfiguration).GetNameWithGenericArgs());

			if (createCachePOs.Any())
			{
				try
				{
					dataService.Create(createCachePOs);
				}
				catch (Exception exception)
				{
					_logger.LogError("Error in SavePreferences()", exception);

					if (exception is SaveFailureException)
					{
						HandleSaveFailureException(exception as SaveFailureException);
					}
				}
			}

			if (updateCachePOs.Any())
			{
				try
				{
					dataService.Update(updateCachePOs);
				}
				catch (Exception exception)
				{
					_logger.LogError("Error in SavePreferences()", exception);

					if (exception is SaveFailureException)
					{
						HandleSaveFailureException(exception as SaveFailureException);
					}
				}
			}

			if (regionContextConfigurationDataService?.Value != null)
			{
				// That preference is also saved through the client configuration service, whether
				// or not the server calls above succeeded.
				ClientPersistedClientUserPreference clientPersistedClientUserPreference = new ClientPersistedClientUserPreference(regionContextConfigurationDataService, _clientConfigurationDataService);
				_clientConfigurationDataService.Save(clientPersistedClientUserPreference);
			}
		}

		private void HandleSaveFailureException(SaveFailureException exception)
		{
			// If the failures are caused by version or timestamp conflicts then it is possible that the local cached
			// client preferences are stale. Update the cache version so that succeeding saves can succeed.
			bool serverTimestampConflictFailures = exception.FailureResults.Any(r => r.Error.Code.Status == ErrorCode.ServerTimestampConflict);
			bool versionConflictFailures = exception.FailureResults.Any(r => r.Error.Code.Status == ErrorCode.StaleObjectState);

			if (serverTimestampConflictFailures || versionConflictFailures)
			{
				UpdateCacheVersions();
			}
		}

		private void UpdateCacheVersions()
		{
			// Retrieve just the client user preference entity keys and versions from the server
			RetrievalOptions preferenceRetrievalOptions = BuildRetrievalOptions<ClientUserPreference>();
			// Switches to Include mode with only Identifier requested, which trims the retrieval
			// to what matching and the DomainInstance copy need.
			preferenceRetrievalOptions.PropertyInclusionMode = PropertyInclusionMode.Include;
			preferenceRetrievalOptions.PropertyOptions = new ClientUserPreferencesPropertyOptions { Identifier = true };

			try
			{
				List<ClientUserPreference> clientUserPreferences = GetClientUserPreferenceDataService().Retrieve(preferenceRetrievalOptions);

				if (clientUserPreferences != null)
				{
					// ClientUserPreferenceUpdatedHandler copies the fresh DomainInstance values
					// onto the cached objects. Only user preferences are refreshed here.
					ThreadHelper.RunOnUIAndWait(() =>
						{
							// Update the cache
							ClientUserPreferenceUpdatedHandler(clientUserPreferences);
						});
				}
			}
			catch (Exception exception)
			{
				_logger.LogError("Error in PopulateCache()", exception);
			}
		}

		private byte[] SerializeAndCompress(ServerPersistableData persistableData)
		{
			// We are wrapping the serialized object within a container so that we can store the class type info for proper deserialization later on
			PreferenceValueObject preferenceValue = new PreferenceValueObject();
			// The assembly-qualified name lets Type.GetType find the type in its own assembly when
			// the value is read back.
			preferenceValue.PersistableDataTypeName = persistableData.GetType().AssemblyQualifiedName;
			preferenceValue.PersistableDataXML = SerializeHelper.ToDataContractXml(persistableData);

			string serializedValue = SerializeHelper.ToDataContractXml(preferenceValue);
			// The steps run as XML, then UTF-8 bytes, then compression; DecompressAndDeserialize
			// undoes them in reverse order.
			return CompressionTool.Compress(Encoding.UTF8.GetBytes(serializedValue));
		}

		private ServerPersistableData DecompressAndDeserialize(byte[] value)
		{
			try
			{
				byte[] decompressedValue = CompressionTool.Decompress(value);
				PreferenceValueObject preferenceValue = SerializeHelper.FromDataContractXml<PreferenceValueObject>(Encoding.UTF8.GetString(decompressedValue));
				Type persistableDataType = Type.GetType(preferenceValue.PersistableDataTypeName);
				// A type that cannot be resolved, or is not a ServerPersistableData, gives null,
				// just like corrupt data. While the caches are being built, such preferences are
				// then deleted from the server.
				if (persistableDataType == null || !typeof(ServerPersistableData).IsAssignableFrom(persistableDataType))
				{
					_logger.LogWarning("Preference value type is not a ServerPersistableData type: " + preferenceValue.PersistableDataTypeName);
					return null;
				}
				// The type is known only at run time, so the generic deserializer is called
				// through reflection.
				return FromDataContractXml(persistableDataType, preferenceValue.PersistableDataXML) as ServerPersistableData;
			}
			catch (Exception exception)
			{
				_logger.LogError("Error deserializing ClientUserPreference to ServerPersistableData", exception);
				return null;
			}
		}

		private static object FromDataContractXml(Type type, string xml, IEnumerable<Type> unknownTypes = null)
		{
			// Closes SerializeHelper's generic FromDataContractXml over the given Type and passes
			// the XML and the optional extra types as its arguments.
			return GenericsHelper.InvokeGenericMethod(typeof(SerializeHelper), "FromDataContractXml", null, type, new object[] { xml, unknownTypes });
		}

		private IEntityDataService<ClientUserPreference> GetClientUserPreferenceDataService()
		{
			// HandleServerErrors is switched off on every resolve, so save failures reach this
			// service as exceptions such as SaveFailureException.
			var clientUserPreferenceDataService = _container.Resolve<IEntityDataService<ClientUserPreference>>();

			// This instructs the LocalEntityDataServiceBase<EntityType> instance to skip unpacking the server errors and just return FaultExceptions instead.
			clientUserPreferenceDataService.HandleServerErrors = false;

			return clientUserPreferenceDataService;
		}

		private IEntityDataService<ClientSharedPreference> GetClientSharedPreferenceDataService()
		{
			return _container.Resolve<IEntityDataService<ClientSharedPreference>>();
		}

		private void HandlePlanningSessionContextChanged(object o)
		{
			PlanningSessionContextChangedEventPayload payload = o as PlanningSessionContextChangedEventPayload;

			// A payload that is not a PlanningSessionContextChangedEventPayload, or that has no
			// session, is ignored.
			if (o != null && payload.PlanningSessionContext.Session != null)
			{
				// This uses the same default-region rule as BuildClientUserPreferencesFromCache.
				// The new default session key is only held in memory until the next save.
				if (payload.PlanningSessionContext.Session.RegionEntityKey == _regionContextConfiguration.DefaultRegionContext.RegionEntityKey)
				{
					_regionContextConfiguration.DefaultPlanningSessionContextEntityKey = payload.PlanningSessionContext.Session.EntityKey;
				}
			}
		}
		#region IDisposable

		public void Dispose()
		{
			// Undoes each constructor subscription and stops the timer. The caches and the region
			// configuration are left as they are.
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ClientUserPreference>>().Unsubscribe(ClientUserPreferenceUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<ClientUserPreference>>().Unsubscribe(ClientUserPreferenceUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesUpdatedEvent<ClientSharedPreference>>().Unsubscribe(ClientSharedPreferenceUpdatedHandler);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<ClientSharedPreference>>().Unsubscribe(ClientSharedPreferenceUpdatedHandler);

			_eventAggregator.GetEvent<SavePersistableDataEvent>().Unsubscribe(SavePersistableDataHandler);

			_eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(HandlePlanningSessionContextChanged);

			StopAutoSave();
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Foundation.Views
{
	/// <summary>
	/// Class represents a sequence of properties to be accessed via reflection
	///  
	/// <param name="source">Source object for reflection</param>
	/// Property sequence to access, for example GridUIModel.Tag1.MyProperty 
	/// </summary>
	public class ReflectionPropertyAccessor
	{
		/// <summary>
		/// The path is resolved once, against the runtime type of source. A segment that is no
		/// public property is dropped, unless the current type is exactly Dictionary&lt;string,
		/// object&gt;; then it becomes the key, and a later one overwrites it. For example,
		/// "Tag1.Data.Name", with Data a dictionary, gives two properties and the key "Name".
		/// </summary>
		public ReflectionPropertyAccessor(object source, string propertyPath)
		{
			_infoList = new List<PropertyInfo>();

			string[] path = propertyPath.Split('.');

			Type type = source.GetType();
			foreach (string propertyName in path)
			{
				PropertyInfo info = type.GetProperty(propertyName);
				if (info != null)
				{
					_infoList.Add(info);
					type = info.PropertyType;
				}
				// Property name string may include a dictionary key 
				else if (type == typeof(Dictionary<string, object>))
				{
					_dictionaryKey = propertyName;
				}
			}
		}

		/// <summary>
		/// Source must have the type the path was built from. A null anywhere along the chain
		/// returns null.
		/// </summary>
		public object GetValue(object source)
		{
			object parentObject = source;
			object value = null;
			foreach (PropertyInfo info in _infoList)
			{
				value = info.GetValue(parentObject, null);
				parentObject = value;

				if (parentObject == null)
				{
					return null;
				}
			}

			// check if the value was from a dictionary and use the dictionary key
			Dictionary<string, object> dictionary = value as Dictionary<string, object>;
			if (dictionary != null)
			{
				// A missing key and a null entry both come out as an empty string, not null.
				value = (dictionary.ContainsKey(_dictionaryKey)) ? dictionary[_dictionaryKey] : null;

				// return an empty string for a null value so that binding for various
				// editors to this data work better
				value = value ?? String.Empty;
			}

			return value;
		}

		public void SetValue(object source, object value)
		{
			object parentObject = source;
			object childObject = null;
			for (int i = 0; i < _infoList.Count; i++)
			{
				if (i == _infoList.Count - 1)
				{
					// Here the declared property type decides, whereas GetValue checks the runtime
					// value.
					if (_infoList[i].PropertyType == typeof(Dictionary<string, object>))
					{
						Dictionary<string, object> dictionary = _infoList[i].GetValue(parentObject, null) as Dictionary<string, object>;
						if (dictionary == null)
						{
							dictionary = new Dictionary<string, object>();
						}

						dictionary[_dictionaryKey] = value;
						// Assigning back attaches a dictionary created above. An existing one is
						// set to itself.
						_infoList[i].SetValue(parentObject, dictionary, null);
					}
					else
					{
						_infoList[i].SetValue(parentObject, value, null);
					}
				}
				else
				{
					childObject = _infoList[i].GetValue(parentObject, null);
					if (childObject == null)
					{
						// Missing intermediate objects are created with a parameterless
						// constructor, if the type has one.
						ConstructorInfo cti = _infoList[i].PropertyType.GetConstructor(Type.EmptyTypes);
						if (cti != null)
						{
							childObject = cti.Invoke(null);
							_infoList[i].SetValue(parentObject, childObject, null);
						}
					}
					parentObject = childObject;
				}
			}
		}

		private List<PropertyInfo> _infoList;
		private string _dictionaryKey;
	}

}

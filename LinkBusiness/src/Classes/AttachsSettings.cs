/*
 * Holds the attachment-handling settings for a link: the handler type, an EPJ settings object, and
 * optional custom search locations. Setters raise change notifications only on real changes, and
 * the indexer reports an error while the type is still Unknown.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	using System;
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
	
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class AttachmentSetting : NotifyPropertyChangedBase, System.ComponentModel.IDataErrorInfo
	{
		/// <summary>
		/// Starts as Unknown, which the validator rejects, so a user must pick a type explicitly.
		/// </summary>
		private enumAttachmentHandlerType _type = enumAttachmentHandlerType.Unknown;
		[DataMember]
		public enumAttachmentHandlerType Type
		{
			get { return _type; }
			set
			{
				if (_type != value)
				{
					_type = value;
					NotifyPropertyChanged("Type");
				}
			}
		}

		private EPJAttachmentSetting _EPJ = null;
		[DataMember]
		public EPJAttachmentSetting EPJ
		{
			get { return _EPJ; }
			set
			{
				if (_EPJ != value)
				{
					_EPJ = value;
					NotifyPropertyChanged("EPJ");
				}
			}
		}

		private bool _useCustomLocations;
		[DataMember]
		public bool UseCustomLocations 
		{
			get { return _useCustomLocations; }
			set
			{
				if (_useCustomLocations != value)
				{
					_useCustomLocations = value;
					NotifyPropertyChanged("UseCustomLocations");
				}
			}
		}

		private CustomAttachmentLocations _customLocations = null;
		[DataMember]
		public CustomAttachmentLocations CustomLocations
		{
			// Created on first read without raising a notification, so callers always get an
			// object but bindings are not told of the creation.
			get
			{
				if (_customLocations == null)
				{
					_customLocations = new CustomAttachmentLocations();
				}
				return _customLocations; 
			}
			set
			{
				if (_customLocations != value)
				{
					_customLocations = value;
					NotifyPropertyChanged("CustomLocations");
				}
			}
		}

		#region IDataErrorInfo Members

		public string Error
		{
			get { return null; }
		}

		[DoNotAutoTestMe]
		public string this[string columnName]
		{
			get
			{
				String result = null;
				switch (columnName)
				{
					// Only Type is validated; the EPJ and location settings are never reported as
					// errors.
					case "Type":
						if (_type == enumAttachmentHandlerType.Unknown)
						{
							result = Properties.Resources.Validation_SelectItemInList;
						}
						break;
				}
				return result;
			}
		}
		#endregion
	}

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class EPJAttachmentSetting : NotifyPropertyChangedBase
	{
	}

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class CustomAttachmentLocations : NotifyPropertyChangedBase
	{
		/// <summary>
		/// Defaults to the local-directory protocol.
		/// </summary>
		private enumProtocolType _protocolType = enumProtocolType.Hdd;
		[DataMember]
		public enumProtocolType ProtocolType
		{
			get { return _protocolType; }
			set
			{
				if (_protocolType != value)
				{
					_protocolType = value;
					NotifyPropertyChanged("ProtocolType");
				}
			}
		}

		/// <summary>
		/// Starts as an empty collection; the setter swaps it without a notification, so listeners
		/// bound to the old collection are not informed.
		/// </summary>
		private ObservableCollection<String> _searchFolders = new ObservableCollection<String>();
		[DataMember]
		public ObservableCollection<String> SearchFolders
		{
			get { return _searchFolders; }
			set { _searchFolders = value; }
		}
	}
}

#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models

{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	

	[DebuggerStepThrough()]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[Serializable()]
	[DataContract(Name="DiscussionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class DiscussionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
	{
		
		[System.Runtime.Serialization.OptionalField()]
		private bool AuthorEmailAddressField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool AuthorEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool AuthorNameField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool CanEditField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool CommentCountField;
		
		[System.Runtime.Serialization.OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.CommentPropertyOptions CommentPropertyOptionsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool CommentsField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool ContentField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool CurrentUserLastReadCommentTimeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool EntityPkeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool EntityType_EntityTypeField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool LastCommentAuthorEntityKeyField;
		
		[System.Runtime.Serialization.OptionalField()]
		private bool LastCommentTimeField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AuthorEmailAddress {
			get {
				return this.AuthorEmailAddressField;
			}
			set {
				this.AuthorEmailAddressField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AuthorEntityKey {
			get {
				return this.AuthorEntityKeyField;
			}
			set {
				this.AuthorEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AuthorName {
			get {
				return this.AuthorNameField;
			}
			set {
				this.AuthorNameField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CanEdit {
			get {
				return this.CanEditField;
			}
			set {
				this.CanEditField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CommentCount {
			get {
				return this.CommentCountField;
			}
			set {
				this.CommentCountField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.CommentPropertyOptions CommentPropertyOptions {
			get {
				return this.CommentPropertyOptionsField;
			}
			set {
				this.CommentPropertyOptionsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Comments {
			get {
				return this.CommentsField;
			}
			set {
				this.CommentsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Content {
			get {
				return this.ContentField;
			}
			set {
				this.ContentField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CurrentUserLastReadCommentTime {
			get {
				return this.CurrentUserLastReadCommentTimeField;
			}
			set {
				this.CurrentUserLastReadCommentTimeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EntityPkey {
			get {
				return this.EntityPkeyField;
			}
			set {
				this.EntityPkeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EntityType_EntityType {
			get {
				return this.EntityType_EntityTypeField;
			}
			set {
				this.EntityType_EntityTypeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool LastCommentAuthorEntityKey {
			get {
				return this.LastCommentAuthorEntityKeyField;
			}
			set {
				this.LastCommentAuthorEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool LastCommentTime {
			get {
				return this.LastCommentTimeField;
			}
			set {
				this.LastCommentTimeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EntityType {
			get {
				return this.EntityType_EntityType;
			}
			set {
				this.EntityType_EntityType = value;
			}
		}
	}
}

#pragma warning restore 1591

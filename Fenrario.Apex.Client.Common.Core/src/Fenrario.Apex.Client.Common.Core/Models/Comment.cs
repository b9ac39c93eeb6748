using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Comment", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class Comment : AggregateRootEntity
    {
        [OptionalField]
        private string AuthorEmailAddressField;
        [OptionalField]
        private long AuthorEntityKeyField;
        [OptionalField]
        private PersonName AuthorNameField;
        [OptionalField]
        private bool CanEditField;
        [OptionalField]
        private string ContentField;
        [OptionalField]
        private long DiscussionEntityKeyField;

        public Comment()
        {
        }

        [DataMember]
        public string AuthorEmailAddress
        {
            get { return AuthorEmailAddressField; }
            set { AuthorEmailAddressField = value; }
        }

        [DataMember]
        public long AuthorEntityKey
        {
            get { return AuthorEntityKeyField; }
            set { AuthorEntityKeyField = value; }
        }

        [DataMember]
        public PersonName AuthorName
        {
            get { return AuthorNameField; }
            set { AuthorNameField = value; }
        }

        [DataMember]
        public bool CanEdit
        {
            get { return CanEditField; }
            set { CanEditField = value; }
        }

        [DataMember]
        public string Content
        {
            get { return ContentField; }
            set { ContentField = value; }
        }

        [DataMember]
        public long DiscussionEntityKey
        {
            get { return DiscussionEntityKeyField; }
            set { DiscussionEntityKeyField = value; }
        }
    }
}

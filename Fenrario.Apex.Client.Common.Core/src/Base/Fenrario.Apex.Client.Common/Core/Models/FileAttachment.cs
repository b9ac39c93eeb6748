using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FileAttachment", Namespace = "http://fenrario.example/apex/DataContracts/")]
    [KnownType(typeof(CorrespondenceAttachment))]
    public class FileAttachment : AggregateRootEntity
    {
        [OptionalField]
        private byte[] FileField;
        [OptionalField]
        private string FileNameField;
        [OptionalField]
        private byte[] ImageThumbnailField;

        [DataMember]
        public byte[] File
        {
            get => FileField;
            set => FileField = value;
        }

        [DataMember]
        public string FileName
        {
            get => FileNameField;
            set => FileNameField = value;
        }

        [DataMember]
        public byte[] ImageThumbnail
        {
            get => ImageThumbnailField;
            set => ImageThumbnailField = value;
        }
    }
}

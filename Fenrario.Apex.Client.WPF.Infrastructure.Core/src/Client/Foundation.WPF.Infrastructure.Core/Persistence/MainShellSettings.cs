/*
 * Stores the main shell's menu bar layout string and the window's position, size and state as
 * serializable settings at schema version 1.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
    using System.Runtime.Serialization;
    using System.Windows;

    using Fenrario.Base.Persistence;

    [DataContract]
    public class ShellSettings : SerializableObject
    {
        [DataMember]
        public string MainMenuBarLayout { get; set; }

        [DataMember]
        public double WindowTopPosition { get; set; }

        [DataMember]
        public double WindowLeftPosition { get; set; }

        [DataMember]
        public double WindowHeight { get; set; }

        [DataMember]
        public double WindowWidth { get; set; }

        [DataMember]
        public WindowState? WindowState { get; set; }


        /// <summary>
        /// Sets nothing, so a fresh object keeps type defaults: null layout and state, and zero for
        /// all four window measures.
        /// </summary>
        public override void SetDefaults()
        {
        }

        protected override int CurrentSchemaVersion => 1;
    }
}

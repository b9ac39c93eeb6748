namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// A line of the import results: a record that was imported, or an error or warning about one of its properties.
    /// </summary>
    public class ImportResult
    {
        public long LineNumber { get; set; }

        public string Identifier { get; set; }

        public string ActionType { get; set; }

        public string MessageType { get; set; }

        public string PropertyName { get; set; }

        public string Description { get; set; }
    }
}

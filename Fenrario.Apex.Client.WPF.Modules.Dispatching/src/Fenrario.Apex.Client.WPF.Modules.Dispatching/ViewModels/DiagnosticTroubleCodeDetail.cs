/*
 * Plain data holders: IncludedCode groups up to three trouble code details under one code type.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class DiagnosticTroubleCodeDetail
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Prefix { get; set; }
        public bool IsCustomCode { get; set; }
    }

    public class IncludedCode
    {
        public string CodeType { get; set; }
        public DiagnosticTroubleCodeDetail Column1 { get; set; }
        public DiagnosticTroubleCodeDetail Column2 { get; set; }
        public DiagnosticTroubleCodeDetail Column3 { get; set; }
        
        /// <summary>
        /// Joins the type and the codes, skipping Column2 or Column3 when null or empty; type P
        /// with codes 01, null and 7 gives P017.
        /// </summary>
        public string ToCompare => $"{CodeType}{Column1.Code}{(Column2 != null && !string.IsNullOrEmpty(Column2.Code) ? Column2.Code : "")}{(Column3 != null && !string.IsNullOrEmpty(Column3.Code) ? Column3.Code : "")}";
    }
}

using System.Collections.Generic;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models
{
    /// <summary>
    /// This class is used to asynchronously query results for canned views.
    /// </summary>
    public class CompositeExpressionInfo : ExpressionInfo
    {
        public CompositeExpressionInfo()
        {
            // The list is created once here and its setter is private. Callers add to it rather
            // than replace it.
            ExpressionInfoList = new List<ExpressionInfo>();
        }

        /// <summary>
        /// A list of <see cref="ExpressionInfo"/>.
        /// </summary>
        public List<ExpressionInfo> ExpressionInfoList { get; private set; }
    }
}

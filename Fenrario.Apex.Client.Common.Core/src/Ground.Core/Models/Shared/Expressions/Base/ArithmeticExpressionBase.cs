using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ArithmeticExpressionBase", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    [KnownType(typeof(AddExpression))]
    [KnownType(typeof(MultiplyExpression))]
    [KnownType(typeof(DivideExpression))]
    [KnownType(typeof(SubtractExpression))]
    public class ArithmeticExpressionBase : BinaryExpressionBase {
    }

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AddExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class AddExpression : ArithmeticExpressionBase, IAddExpression, IArithmeticExpression, IBinaryExpression {
    }
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "MultiplyExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class MultiplyExpression : ArithmeticExpressionBase, IMultiplyExpression, IArithmeticExpression, IBinaryExpression {
    }
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DivideExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class DivideExpression : ArithmeticExpressionBase, IDivideExpression, IArithmeticExpression, IBinaryExpression {
    }
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SubtractExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class SubtractExpression : ArithmeticExpressionBase, ISubtractExpression, IArithmeticExpression, IBinaryExpression {
    }
}

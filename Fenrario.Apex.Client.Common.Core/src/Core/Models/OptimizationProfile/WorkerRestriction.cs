using Fenrario.Apex.Client.Common.Core.Tools;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Text;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "WorkerRestriction", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class WorkerRestriction : DataTransferObject, IComparable
    {
        [DataMember]
        public string AllowDisallow_Rule { get; set; }

        [DataMember]
        public long[] WorkerEntityKeys { get; set; }

        public WorkerRestriction()
        {
        }

        //this is the copy constructor
        public WorkerRestriction(WorkerRestriction source)
        {
            Rule = source.Rule;
            WorkerEntityKeys = new long[source.WorkerEntityKeys.Length];
            Array.Copy(source.WorkerEntityKeys, WorkerEntityKeys, source.WorkerEntityKeys.Length);
        }

        public string DisplayRule
        {
            get
            {
                if (WorkerEntityKeys.Length == 0 && Rule == AllowDisallow.Disallowed)
                    return Resources.ProjectResources.AllAllowed;
                else if (WorkerEntityKeys.Length == 0 && Rule == AllowDisallow.Allowed)
                    return string.Empty;
                else if (Rule == AllowDisallow.Allowed)
                    return Resources.ProjectResources.Allowed;
                else
                    return Resources.ProjectResources.Disallowed;
            }
        }

        List<Worker> _workers;

        public List<Worker> Workers
        {
            get
            {
                if (_workers == null)
                {
                    _workers = new List<Worker>();
                    foreach (long workerEntityKey in WorkerEntityKeys)
                    {
                        Worker worker = EntityLookupTool.LookupEntityByKey<Worker>(workerEntityKey, false, false);
                        if (worker != null)
                        {
                            _workers.Add(worker);
                        }
                    }
                }
                return _workers;
            }
        }

        public override string ToString()
        {
            if (WorkerEntityKeys.Length == 0 && Rule == AllowDisallow.Disallowed)
            {
                return Resources.ProjectResources.AllAllowed;
            }
            if (WorkerEntityKeys.Length == 0 && Rule == AllowDisallow.Allowed)
            {
                return string.Empty;
            }

            return CreateDisplayString();
        }

        string CreateDisplayString()
        {
            var displayString = new StringBuilder();
            switch (Rule)
            {
                case AllowDisallow.Allowed:
                    displayString.Append(Resources.ProjectResources.Allowed);
                    break;
                case AllowDisallow.Disallowed:
                    displayString.Append(Resources.ProjectResources.Disallowed);
                    break;
            }
            foreach (long workerEntityKey in WorkerEntityKeys)
            {
                Worker worker = EntityLookupTool.LookupEntityByKey<Worker>(workerEntityKey, false, false);
                if (worker != null)
                {
                    displayString.AppendFormat(" {0}{1}",
                        worker.ToString(),
                        Resources.ProjectResources.OrderClassRestrictionsSeparator);
                }
            }
            if (displayString.Length > 0)
            {
                displayString.Remove(displayString.Length - 1, 1);
            }
            return displayString.ToString();
        }

        public int CompareTo(object obj)
        {
            WorkerRestriction otherRestriction = obj as WorkerRestriction;
            if (otherRestriction != null)
            {
                return this.ToString().CompareTo(otherRestriction.ToString());
            }
            throw new ArgumentException("Object is not an WorkerRestriction");
        }

        [DataMember]
        public AllowDisallow Rule
        {
            get
            {
                AllowDisallow rule;
                Enum.TryParse<AllowDisallow>(AllowDisallow_Rule, out rule);
                return rule;
            }
            set
            {
                AllowDisallow_Rule = value.ToString();
            }
        }
    }
}

/*
 * Bundles an array of worker restrictions with a list of override flags and renders the
 * restrictions as one display string. That string is also the sort key. In the shown code the flag
 * list is only stored, never read.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class WorkerRestrictionWrapper : IComparable
    {
        public WorkerRestriction[] WorkerRestrictions;
        public List<bool> WorkerRestrictionIsOverride;

        public WorkerRestrictionWrapper(WorkerRestriction[] workerRestrictions, List<bool> workerRestrictionIsOverride)
        {
            WorkerRestrictions = workerRestrictions;
            WorkerRestrictionIsOverride = workerRestrictionIsOverride;
        }

        public override string ToString()
        {
            if (WorkerRestrictions == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder(string.Empty);
            foreach (var workerRestriction in WorkerRestrictions)
            {
                if (workerRestriction != null)
                {
                    sb.Append(workerRestriction.DisplayRule);
                    foreach (var worker in workerRestriction.Workers)
                    {
                        sb.Append(worker.Description);
                        sb.Append(", ");
                    }
                    if(workerRestriction.Workers.Count > 0)
                    {
                        // Removes the comma and space left after the last worker, so workers A and
                        // B give "A, B" rather than "A, B, ". Three spaces then separate each
                        // restriction from the next.
                        sb.Remove(sb.Length - 2, 2);
                    }
                    sb.Append("   ");
                }
            }

            return sb.ToString();
        }

        public int CompareTo(object obj)
        {
            // Ordering compares the rendered strings ordinally, so it is case-sensitive and
            // ignores culture. A null obj throws when its ToString is called.
            return string.Compare(this.ToString(), obj.ToString(), StringComparison.Ordinal);
        }
    }
}

/*
 * Orders objects of type T by a list of property sort rules, compared in sequence until one
 * differs. The SortingDetails setter must be assigned before comparing; it resolves each property
 * name to reflection metadata once, and each comparison then reads those properties from both
 * objects and compares their values.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class EntityComparer<T> : IComparable, IComparer<T>
    {
        private struct SortDetail
        {
            public PropertyInfo PropertyInfo;
            public SortingDetail.OrderType Direction;
        }

        private List<SortDetail> _sortDetails = new List<SortDetail>();

        /// <summary>
        /// Replaces all rules; a null list throws, and a property name not found on T leaves a null
        /// PropertyInfo that fails on the first comparison.
        /// </summary>
        public List<SortingDetail> SortingDetails
        {
            set
            {
                _sortDetails.Clear();
                value.ForEach(sortingDetail => _sortDetails.Add(
                                                            new SortDetail
                                                            {
                                                                PropertyInfo = typeof (T).GetProperty(sortingDetail.Property),
                                                                Direction = sortingDetail.Direction
                                                            }));
            }
        }

        public int CompareTo(object otherT)
        {
            return CompareT(this, otherT);
        }

        public int Compare(T firstT, T secondT)
        {
            return CompareT(firstT, secondT);
        }

        private int CompareT(object firstT, object secondT)
        {
            if (firstT == null)
            {
                throw new ApplicationException("first T cannot be null");
            }

            if (secondT == null)
            {
                throw new ApplicationException("second T cannot be null");
            }

            // An empty rule list throws rather than treating the two objects as equal.
            if (_sortDetails == null || _sortDetails.Count == 0)
            {
                throw new ApplicationException("Sort Details cannot be empty or nul");
            }


            foreach (SortDetail sortDetail in _sortDetails)
            {
                Object property1 = sortDetail.PropertyInfo.GetValue(firstT, null);
                Object property2 = sortDetail.PropertyInfo.GetValue(secondT, null);


                // Each value must implement IComparable or the cast throws; null values pass the
                // cast and sort before non-null ones under the default comparer.
                var p1IComparable = (IComparable)property1;
                var p2Icomparable = (IComparable)property2;

                int sortResult;
                if (sortDetail.Direction == SortingDetail.OrderType.Ascending)
                {
                    sortResult = Comparer<IComparable>.Default.Compare(p1IComparable, p2Icomparable);
                }
                else
                {
                    // Descending order swaps the arguments instead of negating the result: values
                    // 3 and 5 give -1 ascending and 1 descending.
                    sortResult = Comparer<IComparable>.Default.Compare(p2Icomparable, p1IComparable);
                }

                if (sortResult != 0)
                {
                    return sortResult;
                }
            }

            return 0;
        }
    }
}

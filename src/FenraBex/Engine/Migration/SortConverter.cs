/*
 * Converts sort directions in both directions between the report model's CrSortDirectionEnum and
 * the SortDirection enum. Each conversion casts the enum to int and uses it as an index into a
 * lookup array ordered like the source enum. Slots with no counterpart hold -1 cast to the target
 * enum.
 */
using System;
using AlraLios.Shared;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine.Migration
{
	internal class SortConverter
	{
        public static SortDirection EROMSortDirectionToDNETSortDirection(CrSortDirectionEnum eSortDirection)
        {
            // An int outside the array's bounds throws IndexOutOfRangeException before any check
            // runs. For example, index 3 holds UnsupportedDNETSortDirection.
            SortDirection sortDirection = sm_dnetSortDirections[(int)eSortDirection];
            
            // Unsupported slots hold -1, so any negative result means the direction has no
            // SortDirection counterpart.
            if ((int)sortDirection < 0)
            {
                throw new System.NotSupportedException();
            }
            return sortDirection;
        }

        public static CrSortDirectionEnum DNETSortDirectionToEROMSortDirection(SortDirection eSortDirection)
        {
            // There is no sentinel check here, so index 3 returns UnsupportedEROMSortDirection to
            // the caller as is.
            return sm_eromSortDirections[(int)eSortDirection];
        }

        /// <summary>
        /// These -1 casts fill the array slots for members that have no match in the other enum.
        /// </summary>
        private const CrSortDirectionEnum UnsupportedEROMSortDirection = (CrSortDirectionEnum)(-1);
        private const SortDirection UnsupportedDNETSortDirection = (SortDirection)(-1);

        // Order must match order of SortDirection enum.
        private static CrSortDirectionEnum[] sm_eromSortDirections = new CrSortDirectionEnum[]
        { 
            CrSortDirectionEnum.crSortDirectionDescendingOrder, 
            CrSortDirectionEnum.crSortDirectionAscendingOrder,
            CrSortDirectionEnum.crSortDirectionOriginalOrder,
            UnsupportedEROMSortDirection,
            CrSortDirectionEnum.crSortDirectionTopNOrder,
            CrSortDirectionEnum.crSortDirectionBottomNOrder,
        };

        // Order must match order of CrSortDirectionEnum.
        // Some members don't exist in SortDirection - that is ok since are never assigned to.
        private static SortDirection[] sm_dnetSortDirections = new SortDirection[]
        {
            SortDirection.AscendingOrder,   // crSortDirectionAscendingOrder 
            SortDirection.DescendingOrder,  // crSortDirectionDescendingOrder
            SortDirection.NoSortOrder,      // crSortDirectionOriginalOrder
            UnsupportedDNETSortDirection,   // crSortDirectionSpecifiedOrder
            SortDirection.TopNOrder,        // crSortDirectionTopNOrder
            SortDirection.BottomNOrder,     // crSortDirectionBottomNOrder
            UnsupportedDNETSortDirection,   // crSortDirectionTopPercentage
            UnsupportedDNETSortDirection,   // crSortDirectionBottomPercentage
        };

	}
}

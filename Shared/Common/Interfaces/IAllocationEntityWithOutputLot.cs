/*
 * Adds an optional output lot, as a nullable id and a lot reference, to allocation entities.
 */
using System;
using Shared.Common.Entities;

namespace Shared.Common.Interfaces
{
    public interface IAllocationEntityWithOutputLot : IAllocationEntity
    {
        public Guid? OutputLotId { get; set; }


        public Lot OutputLot { get; set; }

    }
}

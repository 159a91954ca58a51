/*
 * Store of pending ratings: list all, add, delete, and check with Any whether it is empty.
 */
using System.Collections.Generic;
using Events.Domain.Entities;

namespace Events.DAL.Accessors.Interface
{
    public interface IPendingRatingAccessor
    {
        List<PendingRating> GetAll();

        void Add (PendingRating entity);

        bool Any ();

        void Delete(PendingRating entity);
    }
}

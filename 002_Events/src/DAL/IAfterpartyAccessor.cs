/*
 * Returns the full list of image info entities for the afterparty.
 */
using System.Collections.Generic;
using Events.Domain;


namespace Events.DAL
{
    public interface IAfterpartyAccessor
    {
        List<ImageInfoEntity> All();
    }
}

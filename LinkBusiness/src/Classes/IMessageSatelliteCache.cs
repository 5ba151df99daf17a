/*
 * Typed lookup of a message's satellites by satellite type, returning one record or a list. T must
 * be a reference type.
 */
using System.Collections.Generic;
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public interface IMessageSatelliteCache {
        T GetSatellite<T>(enumMessageInfoSatelliteType satelliteType) where T : class;
        List<T> GetSatellites<T>(enumMessageInfoSatelliteType satelliteType) where T : class;
    }
}

/*
 * Disposable lock contract. LockAdd returns an id, which LockRemove takes.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    using System;
using System.Collections.Generic;

public interface IDbLock : IDisposable {
    List<LockInfo> LockBegin();
    int LockAdd(LockInfo lockInfo);
    void LockRemove(int lockInfoId);
}
}

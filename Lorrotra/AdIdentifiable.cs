/*
 * Declares a contract for objects exposing a string-to-bool ad map, and an ad load state whose
 * alias names reuse its three values.
 */
using System.Collections.Generic;
using Lorrotra;
using Lorrotra.Managers;

namespace Lorrotra
{
    public interface AdIdentifiable
    {
        Dictionary<string, bool> AdContainer { get; set; }
    }

    public enum AdLoadState
    {
        Pending,
        Succeeded,
        Failed,
        WaitForLoad = Pending,
        IsLoaded = Succeeded,
        Ready = Succeeded,
        FailedToLoad = Failed
    }
}

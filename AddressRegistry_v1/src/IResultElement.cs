/*
 * Read-only string fields describing one search result, including its HER id and parent
 * organization.
 */
using System;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

public interface IResultElement
{
    string Type { get; }
    string HerID { get; }
    string Name { get; }
    string Parent_OrganizationName { get; }
    string CountyName { get; }
}

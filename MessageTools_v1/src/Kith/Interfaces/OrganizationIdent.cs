/*
 * Plain data holders for organization identity: Identifier pairs an id with its type id, OrgIdent
 * names an organization and lists its Identifiers, and OrgInst joins one institution OrgIdent with
 * a list of department OrgIdents. Each constructor stores the references it is given, with no null
 * checks.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces
{
    public class Identifier
    {
        public string Id;
        public string TypeId;
        public Identifier(string id, string typeId)
        {
            Id = id;
            TypeId = typeId;
        }
    }
    public class OrgIdent
    {
        public string Name;
        public List<Identifier> Ids;
        public OrgIdent(string name, List<Identifier> ids)
        {
            Name = name;
            Ids = ids;
        }
    }

    public class OrgInst
    {
        public OrgIdent Inst;
        public List<OrgIdent> Depts;
        public OrgInst(OrgIdent inst, List<OrgIdent> depts)
        {
            Inst = inst;
            Depts = depts;
        }
    }
}

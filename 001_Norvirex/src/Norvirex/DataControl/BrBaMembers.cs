/*
 * Wraps a group's member list for XML serialization, each item written as a member element;
 * getMember and setMember hand the list reference through without copying it, and setMember
 * returns this for chaining.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrBaMembers : BrXmlBase
    {
        [XmlElement("member", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords")]
        public List<BrBaMember> baMember { get; set; }

        public List<BrBaMember> getMember()
        {
            return baMember;
        }

        public BrBaMembers setMember(List<BrBaMember> newMember)
        {
            this.baMember = newMember;
            return this;
        }

        public BrBaMembers()
        {
        }
    }
}

/*
 * Returns a team as a protobuf message: a required team type and two repeated lists of
 * TeamHeroInfoProto, teamHeros and combineHeros. The two lists share an element type but are kept
 * at separate tags.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Protocol
{
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPlayerTeamResp")]
	public partial class GetPlayerTeamResp : global::ProtoBuf.IExtensible
	{
		public GetPlayerTeamResp() {}

		private int _teamType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int teamType {
			get { return _teamType; }
			set { _teamType = value; }
		}
		
		/// <summary>
		/// Both lists are readonly and get-only. The deserializer appends into them, so they are
		/// empty, not null, when the sender put no entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.TeamHeroInfoProto> _teamHeros = new global::System.Collections.Generic.List<Protocol.TeamHeroInfoProto>();
		[global::ProtoBuf.ProtoMember(2, Name=@"teamHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.TeamHeroInfoProto> teamHeros
		{
			get { return _teamHeros; }
		}
		
		/// <summary>
		/// Sharing an element type with teamHeros does not link the lists: an entry at tag 3 never
		/// lands in teamHeros.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Protocol.TeamHeroInfoProto> _combineHeros = new global::System.Collections.Generic.List<Protocol.TeamHeroInfoProto>();
		[global::ProtoBuf.ProtoMember(3, Name=@"combineHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Protocol.TeamHeroInfoProto> combineHeros
		{
			get { return _combineHeros; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}

/// <summary>
/// What a skill is cast on. It is the field type of Protocol.SyncPrimCasterSkill.skillInput, so it
/// is a contract too: on the wire the input target (SkillInputTarget.cs) goes by its hero's uid.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInput")]
public partial class SkillInput
{
	private string _target = "";
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string target
	{
		get { return _target; }
		set { _target = value; }
	}
}

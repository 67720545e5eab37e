/// <summary>
/// What a skill is cast on. It is the field type of Protocol.SyncPrimCasterSkill.skillInput, so it
/// is a contract too; the battle side adds the input target (ITarget) once ITarget compiles.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInput")]
public partial class SkillInput
{
}

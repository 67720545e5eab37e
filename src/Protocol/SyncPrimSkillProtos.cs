/*
 * Defines protobuf-net message contracts for skill data. SyncPrimCasterSkill carries a hero UID, a
 * skill id, two integers and a nested SkillInput. Five other messages share heroUID at tag 1,
 * skillId at tag 2 and actId at tag 3. After those three fields they add a list of target ids, an
 * SVector3 position, a single target, Arbit entries, or nothing. SyncPrimFeedOTArbits is keyed
 * only by an integer otID. The classes hold no logic: ProtoBuf reads and writes them through the
 * member attributes, and each keeps unknown fields in its own extension object.
 */
using System;
using System.Collections.Generic;

namespace Protocol {
    /// <summary>
    /// The contract name matches the class name, so schema tools see the same name. All five fields
    /// are marked required, so the serializer writes each one even when it holds its default value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimCasterSkill")]
    public class SyncPrimCasterSkill : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The parameterless constructor lets the serializer create an empty instance before
        /// filling its fields. Until a value is assigned, string and message fields are null and
        /// int fields are 0.
        /// </summary>
        public SyncPrimCasterSkill() {}
        
        private string _heroUID;
        /// <summary>
        /// Tag 1 is the field's identity on the wire. Changing the number breaks compatibility with
        /// data or peers that use the old number; renaming the property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroUID {
            get { return _heroUID; }
            set { _heroUID = value; }
        }

        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get { return _skillId; }
            set { _skillId = value; }
        }
        
        private int _skillConfig;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A value such as 3 takes one byte, but
        /// any negative value takes ten bytes, unlike the ZigZag format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skillConfig", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillConfig {
            get { return _skillConfig; }
            set { _skillConfig = value; }
        }

        private int _skillColumn;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"skillColumn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillColumn {
            get { return _skillColumn; }
            set { _skillColumn = value; }
        }

        private SkillInput _skillInput;
        /// <summary>
        /// The SkillInput object is written as a nested message under tag 5, so its own contract
        /// decides the inner layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skillInput", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SkillInput skillInput {
            get { return _skillInput; }
            set { _skillInput = value; }
        }

        /// <summary>
        /// This field holds wire fields whose tags this class does not declare. They are written
        /// back out when the object is serialized again, so they survive a read and rewrite. The
        /// library creates the object lazily, only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike SyncPrimCasterSkill, this message adds actId at tag 3 and carries no integer fields.
    /// Its payload is a list of target strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFeedTargets")]
    public class SyncPrimFeedTargets : global::ProtoBuf.IExtensible {
        public SyncPrimFeedTargets() {}
        
        private string _heroUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroUID {
            get { return _heroUID; }
            set { _heroUID = value; }
        }

        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private string _actId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"actId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actId {
            get { return _actId; }
            set { _actId = value; }
        }

        /// <summary>
        /// The list is created once and has no setter, so the serializer adds into this instance.
        /// Merging data into an existing object appends to the entries already there. The field is
        /// not required: an empty list writes nothing, and each string goes out as its own tag 4
        /// entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _targets = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name=@"targets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> targets {
            get { return _targets; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This message has the same three identifying fields as SyncPrimFeedTargets, but its payload
    /// is one position instead of a target list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFeedPosition")]
    public class SyncPrimFeedPosition : global::ProtoBuf.IExtensible {
        public SyncPrimFeedPosition() {}
        
        private string _heroUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroUID {
            get { return _heroUID; }
            set { _heroUID = value; }
        }

        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private string _actId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"actId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actId {
            get { return _actId; }
            set { _actId = value; }
        }

        private SVector3 _position;
        /// <summary>
        /// The SVector3 position is a required nested message at tag 4. It is written even when it
        /// holds default coordinates.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SVector3 position {
            get { return _position; }
            set { _position = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike the list in SyncPrimFeedTargets, this message carries exactly one target string at
    /// tag 4, and that field is required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFeedTargetStep")]
    public class SyncPrimFeedTargetStep : global::ProtoBuf.IExtensible {
        public SyncPrimFeedTargetStep() {}
        
        private string _heroUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroUID {
            get { return _heroUID; }
            set { _heroUID = value; }
        }

        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private string _actId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"actId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actId {
            get { return _actId; }
            set { _actId = value; }
        }

        private string _target;
        /// <summary>
        /// The target field is required, so the serializer writes it on every send rather than
        /// skipping it when it equals the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string target {
            get { return _target; }
            set { _target = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This message carries only the three identifying fields, with no payload. A receiver can
    /// match it to the other messages by the same heroUID, skillId and actId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFeedFinish")]
    public class SyncPrimFeedFinish : global::ProtoBuf.IExtensible {
        public SyncPrimFeedFinish() {}
        
        private string _heroUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroUID {
            get { return _heroUID; }
            set { _heroUID = value; }
        }

        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private string _actId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"actId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actId {
            get { return _actId; }
            set { _actId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// This message uses the same three identifying fields as the other feed messages, followed by
    /// a repeated list of Arbit messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFeedArbits")]
    public class SyncPrimFeedArbits : global::ProtoBuf.IExtensible {
        public SyncPrimFeedArbits() {}
        
        private string _heroUID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string heroUID {
            get { return _heroUID; }
            set { _heroUID = value; }
        }

        private string _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string skillId {
            get { return _skillId; }
            set { _skillId = value; }
        }

        private string _actId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"actId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actId {
            get { return _actId; }
            set { _actId = value; }
        }

        /// <summary>
        /// As with the targets list, this list is created once and filled by the serializer. Each
        /// Arbit goes out as a separate nested message under tag 4, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Arbit> _arbits = new global::System.Collections.Generic.List<Arbit>();
        [global::ProtoBuf.ProtoMember(4, Name=@"arbits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Arbit> arbits {
            get { return _arbits; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This message breaks the shared layout: an integer otID takes tag 1 and arbits takes tag 2.
    /// Because of this, a reader expecting heroUID at tag 1 cannot parse it as one of the other
    /// feed messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPrimFeedOTArbits")]
    public class SyncPrimFeedOTArbits : global::ProtoBuf.IExtensible {
        public SyncPrimFeedOTArbits() {}
        
        private int _otID;
        /// <summary>
        /// Like skillConfig, otID uses TwosComplement, so a negative id costs ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"otID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int otID {
            get { return _otID; }
            set { _otID = value; }
        }

        /// <summary>
        /// These Arbit entries use tag 2 here but tag 4 in SyncPrimFeedArbits, so the two messages
        /// are not interchangeable on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Arbit> _arbits = new global::System.Collections.Generic.List<Arbit>();
        [global::ProtoBuf.ProtoMember(2, Name=@"arbits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Arbit> arbits {
            get { return _arbits; }
        }

        /// <summary>
        /// This extension store keeps any tags beyond 1 and 2 found in incoming data, so they are
        /// kept when the message is re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

/// <summary>
/// Enumerations for broadcast display modes and chat channel kinds, numbered from zero.
/// </summary>
public enum BroadcastMode { 
	leftToRight,
	flash,
}

public enum ChatTypeEnum {
	World,
	Private,
	Guild,
}

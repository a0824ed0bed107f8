/// <summary>
/// Shared enums; tk2dTileFlags uses bits 24, 25 and 26, leaving the lower 24 bits free.
/// </summary>
public enum GameState
{
	Runing,
    Pause,
}
public enum AudioState
{
	turnOff,
	turnOn
}
public enum ReviewState
{
	Off,
	On
}

[System.Flags]
public enum tk2dTileFlags
{
    None = 0,
    FlipX = 0x01 << 24,
    FlipY = 0x02 << 24,
    Rot90 = 0x04 << 24,
}

public enum Type{
	leftDoor,
	rightDoor,
	defeate,
	timeOver
}

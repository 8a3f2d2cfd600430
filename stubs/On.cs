// Stand-in for HookGen's On hooks: each wraps the method's body.
namespace On;

using System;
using DataPearlType = global::DataPearl.AbstractDataPearl.DataPearlType;
using ID = global::Conversation.ID;

public static class RoomSpecificScript
{
    public delegate void orig_AddRoomSpecificScript(Room room);
    internal static orig_AddRoomSpecificScript body = delegate { };
    /// <summary>
    /// remove is empty, so a hook once added stays for the whole process, unlike HookGen, where
    /// removing the handler undoes the hook.
    /// </summary>
    public static event Action<orig_AddRoomSpecificScript, Room> AddRoomSpecificScript { add { var orig = body; body = room => value(orig, room); } remove { } }
}

public static class DataPearl
{
    public delegate void orig_ApplyPalette(global::DataPearl self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
    internal static orig_ApplyPalette body = delegate { };
    public static event Action<orig_ApplyPalette, global::DataPearl, RoomCamera.SpriteLeaser, RoomCamera, RoomPalette> ApplyPalette { add { var orig = body; body = (self, sLeaser, rCam, palette) => value(orig, self, sLeaser, rCam, palette); } remove { } }
}

public static class Conversation
{
    public delegate ID orig_DataPearlToConversation(DataPearlType type);
    internal static orig_DataPearlToConversation body = type => ID.None;
    public static event Func<orig_DataPearlToConversation, DataPearlType, ID> DataPearlToConversation { add { var orig = body; body = type => value(orig, type); } remove { } }
}

public static class SLOracleBehaviorHasMark
{
    public static class MoonConversation
    {
        public delegate void orig_AddEvents(global::SLOracleBehaviorHasMark.MoonConversation self);
        internal static orig_AddEvents body = delegate { };
        public static event Action<orig_AddEvents, global::SLOracleBehaviorHasMark.MoonConversation> AddEvents { add { var orig = body; body = self => value(orig, self); } remove { } }
    }
}

/// <summary>
/// Only the delegate types exist here; HookGen also emits an OnModsInit event.
/// </summary>
public static class RainWorld
{
    public delegate void orig_OnModsInit(global::RainWorld self);
    public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
}

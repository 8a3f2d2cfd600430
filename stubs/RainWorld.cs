// Stand-in for the game's classes; hooked methods run through On.cs.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// register is ignored and no list of values is kept, unlike the game's ExtEnum, which records the
/// entry when register is true.
/// </summary>
public class ExtEnum<T> { public readonly string value; public ExtEnum(string value, bool register) { this.value = value; } }
public class RainWorld { }
public class World { }
public class ProcessManager { public float fadeToBlack; }
public class PlacedObject { public class ConsumableObjectData { } }
public class RoomCamera { public class SpriteLeaser { } }
public struct RoomPalette { }
public struct EntityID { }
public struct WorldCoordinate { public int room; public WorldCoordinate(int room, int x, int y, int abstractNode) { this.room = room; } }
public class PhysicalObject { public AbstractPhysicalObject abstractPhysicalObject; }
public class Player : PhysicalObject { public AbstractPhysicalObject objectInStomach; }
public class AbstractCreature { public PhysicalObject realizedCreature; }
public class AbstractRoom { public string name; public int index; }
public class RainWorldGame { public ProcessManager manager; public List<AbstractCreature> Players = new(); public EntityID GetNewID() => new(); }
public class UpdatableAndDeletable { public Room room; public bool slatedForDeletetion; public virtual void Update(bool eu) { } public void Destroy() => slatedForDeletetion = true; }
public static class RoomSpecificScript { public static void AddRoomSpecificScript(Room room) => On.RoomSpecificScript.body(room); }

public class AbstractPhysicalObject
{
    public WorldCoordinate pos;
    public class AbstractObjectType { public static readonly AbstractObjectType DataPearl = new(); }
}

public class Room
{
    public RainWorldGame game;
    public World world;
    public AbstractRoom abstractRoom;
    public List<UpdatableAndDeletable> updateList = new();
    public void AddObject(UpdatableAndDeletable obj) => updateList.Add(obj);

    public void Update()
    {
        updateList.ForEach(obj => obj.Update(false));
        updateList.RemoveAll(obj => obj.slatedForDeletetion);
    }
}

public class DataPearl : PhysicalObject
{
    public Color color, highlightColor;
    public void ApplyPalette(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette) => On.DataPearl.body(this, sLeaser, rCam, palette);

    public class AbstractDataPearl : AbstractPhysicalObject
    {
        public DataPearlType dataPearlType;
        /// <summary>
        /// Only pos and dataPearlType are stored and the other arguments are dropped, where the
        /// game's constructor also hands them to its base class.
        /// </summary>
        public AbstractDataPearl(World world, AbstractObjectType objType, PhysicalObject realizedObject, WorldCoordinate pos, EntityID ID, int originRoom, int placedObjectIndex, PlacedObject.ConsumableObjectData consumableData, DataPearlType dataPearlType) { this.pos = pos; this.dataPearlType = dataPearlType; }

        public class DataPearlType(string value, bool register = false) : ExtEnum<DataPearlType>(value, register);
    }
}

public class Conversation
{
    public ID id;
    public List<TextEvent> events = new();
    public static ID DataPearlToConversation(DataPearl.AbstractDataPearl.DataPearlType type) => On.Conversation.body(type);

    public class ID(string value, bool register = false) : ExtEnum<ID>(value, register) { public static readonly ID None = new("None", true); }

    /// <summary>
    /// Only text is kept; owner, wait and linger are dropped.
    /// </summary>
    public class TextEvent { public string text; public TextEvent(Conversation owner, int initialWait, string text, int textLinger) { this.text = text; } }
}

public class SLOracleBehaviorHasMark
{
    public class MoonConversation : Conversation
    {
        public MoonConversation(ID id) { this.id = id; On.SLOracleBehaviorHasMark.MoonConversation.body(this); }
        public void PearlIntro() => events.Add(new(this, 0, "Would you like me to read this?", 10));
    }
}

/*
 * Enables each BepInPlugin-marked type in the mod's assembly through reflection, then stages room
 * HI_S06 with one player and prints the data pearl that ends up in the player's stomach, that
 * pearl's colours and Moon's lines about it.
 */
#:project ../src/CloakedSlugcat.csproj
using System.Reflection;
using BepInEx;

foreach (var type in Assembly.Load("CloakedSlugcat").GetTypes())
{
    if (type.GetCustomAttribute<BepInPlugin>() is BepInPlugin info)
    {
        type.GetMethod("OnEnable")!.Invoke(Activator.CreateInstance(type), null);
        Console.WriteLine($"{info.Name} {info.Version}");
    }
}

var player = new Player();
var room = new Room { abstractRoom = new() { name = "HI_S06", index = 6 }, game = new() { manager = new(), Players = { new() { realizedCreature = player } } } };
RoomSpecificScript.AddRoomSpecificScript(room);
// Update runs the objects the hooked script added, then drops any that destroyed themselves.
room.Update();
var stomach = (DataPearl.AbstractDataPearl)player.objectInStomach;
var pearl = new DataPearl { abstractPhysicalObject = stomach };
pearl.ApplyPalette(null, null, default);
Console.WriteLine($"{stomach.dataPearlType.value} from room {stomach.pos.room}: {pearl.color} {pearl.highlightColor}");
new SLOracleBehaviorHasMark.MoonConversation(Conversation.DataPearlToConversation(stomach.dataPearlType)).events.ForEach(line => Console.WriteLine(line.text));

/*
 * Checks the plugin's hooks against the stubbed game; the static constructor calls OnEnable once
 * before any fact runs. Start builds a one-player room, lets the room-script hook add objects and
 * runs one Update; the facts check the stomach pearl, pearl colours, conversation ID, Moon's lines
 * and Extras.WrapInit.
 */
using SlugTemplate;
using Xunit;

public class PluginTests
{
    static PluginTests() => new Plugin().OnEnable();

    [Fact]
    public void Load() => Assert.True(typeof(Plugin).IsDefined(typeof(BepInEx.BepInPlugin), false));

    static Room Start(Player player, string name = "HI_S06", float fadeToBlack = 0)
    {
        var room = new Room { abstractRoom = new() { name = name, index = 6 }, game = new() { manager = new() { fadeToBlack = fadeToBlack }, Players = { new() { realizedCreature = player } } } };
        RoomSpecificScript.AddRoomSpecificScript(room);
        room.Update();
        return room;
    }

    [Fact]
    public void StartingPearl()
    {
        var player = new Player();
        Start(player);
        var pearl = Assert.IsType<DataPearl.AbstractDataPearl>(player.objectInStomach);
        Assert.Equal((Plugin.Cloakedpearl, 6), (pearl.dataPearlType, pearl.pos.room));
    }

    [Fact]
    public void NoStartingPearlOtherwise()
    {
        var held = new AbstractPhysicalObject();
        var player = new Player { objectInStomach = held };
        // With something already in the stomach, the script either adds nothing or removes itself,
        // and the stomach is left untouched.
        Assert.Empty(Start(player).updateList);
        Assert.Same(held, player.objectInStomach);
        // The same fresh player is reused in room SU_C04 next, so a null stomach after both calls
        // shows that neither a fadeToBlack of 1 nor another room gave a pearl.
        Start(player = new(), "HI_S06", 1f);
        Assert.Empty(Start(player, "SU_C04").updateList);
        Assert.Null(player.objectInStomach);
    }

    [Fact]
    public void PearlColours()
    {
        var abstractPearl = new DataPearl.AbstractDataPearl(null, null, null, default, default, 0, 0, null, new("Misc"));
        var pearl = new DataPearl { abstractPhysicalObject = abstractPearl };
        pearl.ApplyPalette(null, null, default);
        abstractPearl.dataPearlType = Plugin.Cloakedpearl;
        pearl.ApplyPalette(null, null, default);
        Assert.Equal("RGBA(0.152, 0.228, 0.228, 0.760) RGBA(1.000, 0.600, 0.400, 1.000)", $"{pearl.color} {pearl.highlightColor}");
    }

    [Fact]
    public void ConversationOfThePearl()
    {
        Assert.Same(Plugin.Cloakedpearlconvo, Conversation.DataPearlToConversation(Plugin.Cloakedpearl));
        Assert.Same(Conversation.ID.None, Conversation.DataPearlToConversation(new("Misc")));
    }

    [Fact]
    public void MoonReadsThePearl()
    {
        Assert.Equal(9, new SLOracleBehaviorHasMark.MoonConversation(Plugin.Cloakedpearlconvo).events.Count);
        Assert.Empty(new SLOracleBehaviorHasMark.MoonConversation(new("Other")).events);
    }

    [Fact]
    public void WrapInit()
    {
        var calls = "";
        var hook = Extras.WrapInit(self => { calls += "load "; throw new System.Exception(); });
        // The wrapper calls orig and then the loader; the loader's exception does not escape, and
        // the second call runs orig alone, so the loader runs once.
        hook(self => calls += "orig ", null);
        hook(self => calls += "orig ", null);
        Assert.Equal("orig load orig ", calls);
    }
}

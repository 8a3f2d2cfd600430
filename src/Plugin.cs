/*
 * Adds a custom data pearl and its dialogue. When room HI_S06 is set up, a one-shot object puts
 * the pearl into the first player's stomach. Other hooks tint the pearl when it is drawn and route
 * it to a custom conversation whose text lines are appended in AddEvents. The pearl type and
 * conversation ID are shared static values, and every hook is attached in OnEnable.
 */
using System;
using System.Security.Permissions;
using BepInEx;
using UnityEngine;

#pragma warning disable CS0618

[assembly: PermissionSet(SecurityAction.RequestMinimum, Unrestricted = true)]

namespace SlugTemplate
{
    [BepInPlugin(MOD_ID, "The Cloaked", "0.1.5")]
    
    class Plugin : BaseUnityPlugin
    {
        private const string MOD_ID = "cloakedslugcat";

        /// <summary>
        /// The pearl type is the value that ApplyPalette and GameStart test against, and the
        /// conversation ID is the value that DataPearlToConversation returns for that pearl.
        /// </summary>
        public static DataPearl.AbstractDataPearl.DataPearlType Cloakedpearl = new DataPearl.AbstractDataPearl.DataPearlType("Cloakedpearl", true);
        public static Conversation.ID Cloakedpearlconvo = new Conversation.ID("Cloakedpearlconvo", true);

        public void OnEnable()
        {
            On.RoomSpecificScript.AddRoomSpecificScript += RoomSpecificScript_AddRoomSpecificScript;
            On.DataPearl.ApplyPalette += DataPearl_ApplyPalette;
            On.Conversation.DataPearlToConversation += Conversation_DataPearlToConversation;
            On.SLOracleBehaviorHasMark.MoonConversation.AddEvents += MoonConversation_AddEvents;
        }
        private void MoonConversation_AddEvents(On.SLOracleBehaviorHasMark.MoonConversation.orig_AddEvents orig, SLOracleBehaviorHasMark.MoonConversation self)
        {
            orig(self);
            // Only the custom ID gets these events. They are added after whatever orig produced,
            // and other conversations are left unchanged.
            if (self.id == Cloakedpearlconvo)
            {
                self.PearlIntro();
                self.events.Add(new Conversation.TextEvent(self, 0, "Oh! A pearl by another iterator! Let's take a look-", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "...", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "I'm sorry little one...", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "If you must know...", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "\"Greetings, if you're reading this and my creation is holding it, then I have died." + "<LINE>" + "The drought has drained me of water and thus, my systems have clogged.", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "I hope whoever finds my little one gives it somewhere to rest safely. From Dimming Lights.\"", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "...", 20));
                self.events.Add(new Conversation.TextEvent(self, 0, "I think if you want to help your maker's wishes be fulfilled, I suggest you follow a" + "<LINE>" + "rotund slugcat, maybe you'll be happy there.", 20));
            }
        }

        private Conversation.ID Conversation_DataPearlToConversation(On.Conversation.orig_DataPearlToConversation orig, DataPearl.AbstractDataPearl.DataPearlType type)
        {
            // orig always runs, and for the custom pearl its result is replaced by the custom ID.
            Conversation.ID original = orig(type);
            if (type == Cloakedpearl)
            {
                return Cloakedpearlconvo;
            }
            else
            {
                return original;
            }
        }


        private void DataPearl_ApplyPalette(On.DataPearl.orig_ApplyPalette orig, DataPearl self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette)
        {
            var pearl = self.abstractPhysicalObject as DataPearl.AbstractDataPearl;
            if (pearl.dataPearlType == Cloakedpearl)
            {
                // The colour moves 76% of the way toward (0.2, 0.3, 0.3). For example, white (1,
                // 1, 1) becomes about (0.392, 0.468, 0.468).
                self.color = Color.Lerp(self.color, new Color(0.2f, 0.3f, 0.3f), 0.76f);
                self.highlightColor = new Color(1f, 0.6f, 0.4f);
            }

            // Both colours are set before orig is called, so the original palette code runs with
            // the adjusted values.
            orig(self, sLeaser, rCam, palette);

        }


        private void RoomSpecificScript_AddRoomSpecificScript(On.RoomSpecificScript.orig_AddRoomSpecificScript orig, Room room)
        {
            orig.Invoke(room);


            // This runs after orig. Each time the script is set up for HI_S06, one new GameStart
            // is added.
            if (room.abstractRoom.name == "HI_S06")
            {
                room.AddObject(new GameStart(room));
            }
        }
        internal class GameStart : UpdatableAndDeletable
        {
            public GameStart(Room room)
            {
                this.room = room;
            }
            public override void Update(bool eu)
            {
                base.Update(eu);

                // While the screen is fully faded to black, the update returns early, so the
                // stomach check waits until the fade drops below 1.
                if (this.room.game.manager.fadeToBlack >= 1f)
                {
                    return;
                }
                SinglePlayerUpdate();
            }

            private void SinglePlayerUpdate()
            {
                // Only the first entry in Players is checked.
                Player player = room.game.Players[0].realizedCreature as Player;
                if (player.objectInStomach == null)
                {
                    try
                    {
                        // The abstract pearl is placed at this room's index with -1 coordinates
                        // and is only stored in the stomach.
                        player.objectInStomach = new DataPearl.AbstractDataPearl(
                        room.world,
                        AbstractPhysicalObject.AbstractObjectType.DataPearl,
                        null,
                        new WorldCoordinate(this.room.abstractRoom.index, -1, -1, 0),
                        room.game.GetNewID(),
                        -1, -1, null,
                        Cloakedpearl
                        );
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                    }
                }
                // Destroy is called whether or not a pearl was given, so each GameStart acts only
                // once.
                Destroy();
            }


        }
    }
}

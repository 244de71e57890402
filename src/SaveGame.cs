using System;
using System.Linq;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using System.Xml;
using System.Xml.Serialization;

namespace _3D_Platformer
{
    /// <summary>
    /// Mirrors Game1's best times and options in GameData for XML save and load. Only
    /// bestTimes[0..3] and times[0..4] are copied in either direction.
    /// </summary>
    public class SaveGame
    {
        // Change the GAME_NAME constant to change the storage 
        // location.
        const string GAME_NAME = "Plucky";

        // Change the SAVE_GAME_FILE_NAME constant to have the
        // game use a different filename for its save data.
        const string SAVE_GAME_FILE_NAME = "savegame.sav";

        private Game1 game;
        private StorageDevice storageDevice;

        /// <summary>
        /// bestTimes needs its five WorldData objects before Save or doLoad index into it.
        /// </summary>
        public SaveGame(Game1 game)
        {
            this.game = game;
            // initialize our best times array to a reasonable default
            gameData.bestTimes = new WorldData[5];
            for (int i = 0; i < 5; i++)
            {
                gameData.bestTimes[i] = new WorldData();
            }
        }

        // A simple struct that represents the data that may be saved
        // by our game.
        public struct GameData
        {
            public WorldData[] bestTimes;
            public bool ShowHUD;
            public bool InvertedCamera;
        }

        GameData gameData = new GameData();
        public StorageDevice StorageDevice
        {
            get { return storageDevice; }
        }

        /// <summary>
        /// Receives the StorageDevice the user picked and continues the pending request
        /// </summary>
        private void FindStorageDevice(IAsyncResult result)
        {
            // The EndShowSelector gets us the StorageDevice instance
            // representing the user's selection. It can return null if 
            // the user canceled the dialog or if there is no device available
            storageDevice = StorageDevice.EndShowSelector(result);

            // A null device drops the request. Nothing here retries it. For loads, the title
            // screen calls Load again on its timer until allDone is set.
            if (storageDevice != null)
            {
                // we got the selection so now look at what our async state
                // was and call that same method again but with our storage device
                // selection now set
                if (result.AsyncState.Equals("loadRequest"))
                    this.doLoad(storageDevice);
                else if (result.AsyncState.Equals("saveRequest"))
                    this.doSave(storageDevice);
            }
        }

        /// <summary>
        /// Starts the process to save a game
        /// </summary>
        public void Save()
        {
            // copy over the best times
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    gameData.bestTimes[i].times[j] = game.bestTimes[i, j]; ;
                }
            }
            gameData.ShowHUD = game.ShowHUD;
            gameData.InvertedCamera = game.InvertedCamera;

            // The data is copied before the device check, so a save that goes through the selector
            // writes the values as of this call.
            if (storageDevice == null || !storageDevice.IsConnected)
                StorageDevice.BeginShowSelector(
                    new AsyncCallback(this.FindStorageDevice), "saveRequest");
            else
                this.doSave(storageDevice);
        }

        /// <summary>
        /// Saves the best times and options to disk
        /// </summary>
        /// <param name="storageDevice">The device to write the save data to</param>
        private void doSave(StorageDevice storageDevice)
        {
            // Left null until opened, so the catch block only closes what was actually opened.
            StorageContainer container = null;
            Stream stream = null;
            // Any failure here (container, delete, create or serialize) goes to the catch block
            // and reports allDone = false instead of throwing.
            try
            {
                // Open a storage container by calling BeginOpenContainer.

                // an IAsyncResult represents whether our async task has completed
                // BeginOpenContainer is an asynchronous method (see comment above for more info)
                IAsyncResult result =
                    storageDevice.BeginOpenContainer(GAME_NAME, null, null);

                // Wait for the WaitHandle to become signaled. This line tells the code to wait for
                // the BeginOpenContainer method to complete before proceding.
                result.AsyncWaitHandle.WaitOne();

                // store the container object - if all went will we should now be able to
                // finally access it - everything before this was basically setting up
                // an asynchronous task and waiting for it to complete
                container = storageDevice.EndOpenContainer(result);

                // Close the wait handle
                result.AsyncWaitHandle.Close();

                string filename = SAVE_GAME_FILE_NAME;

                // Check to see whether the save exists
                if (container.FileExists(filename))
                    // Delete it so that we can create one fresh
                    container.DeleteFile(filename);

                // Create the file.
                stream = container.CreateFile(filename);
                // Convert the object to XML data and put it in the stream
                System.Xml.Serialization.XmlSerializer serializer =
                    new
                            System.Xml.Serialization.XmlSerializer(typeof(GameData));

                // XmlSerializer writes GameData's public fields by name. Renaming one makes older
                // saves fail to load, and doLoad then uses defaults.
                serializer.Serialize(stream, gameData);

                // Close the file
                stream.Close();

                // Dispose the container
                container.Dispose();
                // Tells the victory screen the save is written; the catch block sets false on
                // failure.
                game.VictoryScreen.allDone = true;
            }
            catch
            {
                // Close the file and dispose the container if they were opened, so that the next try can open them again
                if (stream != null)
                    stream.Close();
                // The container must be disposed even on failure, or the next BeginOpenContainer
                // finds one still open.
                if (container != null)
                    container.Dispose();
                game.VictoryScreen.allDone = false;
            }
        }

        /// <summary>
        /// Loads the best times and options if any save data exists
        /// </summary>
        public void Load()
        {
            // if the StorageDevice has not yet been set we need to display the 
            // dialog for the user to make a selection - we associate a custom type
            // with our AsyncState in order to use it for later identifying this async
            // request
            if (storageDevice == null || !storageDevice.IsConnected)
                StorageDevice.BeginShowSelector(
                    new AsyncCallback(this.FindStorageDevice), "loadRequest");
            else
                this.doLoad(storageDevice);
        }

        /// <summary>
        /// Attempts to read the best times and options from storage.
        /// If the save data can't be read, defaults are used
        /// </summary>
        /// <param name="storageDevice"></param>
        private void doLoad(StorageDevice storageDevice)
        {
            StorageContainer container = null;
            Stream stream = null;
            try
            {
                // Open a storage container.
                // see save method for a more detailed explanation of what this is doing
                IAsyncResult result =
                    storageDevice.BeginOpenContainer(GAME_NAME, null, null);
                // Blocks the calling thread, here the title screen's update, until the container
                // is open.
                result.AsyncWaitHandle.WaitOne();

                container =
                    storageDevice.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();


                // Get the path of the save game.
                string filename = SAVE_GAME_FILE_NAME;

                
                // Open the file.
                stream = container.OpenFile(filename, FileMode.Open);
                // A missing file throws in OpenFile above and lands in the catch block, so a first
                // run gets the defaults.
                System.Xml.Serialization.XmlSerializer serializer =
                    new
                            System.Xml.Serialization.XmlSerializer(typeof(GameData));


                // Convert the file to a GameData object
                GameData save = (GameData)serializer.Deserialize(stream);

                // Close the file
                stream.Close();

                // Dispose the container
                container.Dispose();

                gameData = save;


            }
            catch
            {
                // Close the file and dispose the container if they were opened, so that they can be opened again
                if (stream != null)
                    stream.Close();
                if (container != null)
                    container.Dispose();
                // Defaults: every best time 0, HUD shown, camera inverted.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        gameData.bestTimes[i].times[j] = 0;
                    }
                }
                gameData.ShowHUD = true;
                gameData.InvertedCamera = true;
            }
            // fill the game with the loaded data
            for (int i = 0; i < 4; i++)
            {
                // Runs after success and failure alike, pushing the saved or default values into
                // Game1.
                for (int j = 0; j < 5; j++)
                {
                    game.bestTimes[i, j] = gameData.bestTimes[i].times[j];
                }
            }
            // The title screen is then told to move on, whether the load worked or not.
            game.ShowHUD = gameData.ShowHUD;
            game.InvertedCamera = gameData.InvertedCamera;

            // start the game
            game.TitleScreen.allDone = true;
        }
    }
}

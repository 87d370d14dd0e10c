/*
 * Pulls scenes from the remote device into the local project model, creating, moving or updating
 * local wireless scenes so they mirror the remote list. The scenes come either from the list given
 * to the constructor or, when none was given, from a GetScenes call on the consumer. Remote scenes
 * with reserved link IDs are skipped. Any exception is reported through progress, logged and
 * turned into a false result.
 */
using GARRIVAN.LMBRAPI;
using System.Collections.Generic;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    using Logging;
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class ReadScenes : ICommissioningProcess
    {
        private readonly Project project;
        private readonly LMBRAPI.ILMBRApi consumer;
        /// <summary>
        /// Null until the second constructor supplies it or Execute fetches it; once set, a later
        /// Execute reuses it instead of fetching again.
        /// </summary>
        private IEnumerable<LMBRAPI.Scene> scenesFromRemote;

        public ReadScenes(Project project, LMBRAPI.ILMBRApi consumer)
        {
            this.project = project ?? throw new ArgumentNullException(nameof(project));
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
        }

        /// <summary>
        /// With this constructor consumer stays null, which works only because Execute never
        /// touches consumer when a scene list is already present.
        /// </summary>
        public ReadScenes(Project project, IEnumerable<Scene> scenesFromRemote)
        {
            this.project = project ?? throw new ArgumentNullException(nameof(project));
            this.scenesFromRemote = scenesFromRemote ?? throw new ArgumentNullException(nameof(scenesFromRemote));
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            try
            {
                if (scenesFromRemote == null)
                {
                    GetScenes getScenesProcess = new GetScenes(consumer);
                    if (!await getScenesProcess.Execute(progress, token)) return false;
                    scenesFromRemote = getScenesProcess.Scenes;
                }
                foreach (var lmbrScene in scenesFromRemote)
                {
                    if (!WirelessScene.IsReservedLinkId(lmbrScene.link_id))
                    {
                        // The remote location_id is matched against folder UUIDs anywhere in the
                        // project; with no match the scene goes to the root folder instead of
                        // being skipped.
                        var folder = project.GetAllFolders().FirstOrDefault(f => f.UUID == lmbrScene.location_id);
                        if (folder == null)
                        {
                            progress?.Report($"[{lmbrScene.name}]: Scene is missing location. Putting scene in root folder.");
                            folder = project.RootFolder;
                        }
                        // A local scene counts as the same one if either its LinkID or its ID
                        // matches, so a scene whose ID changed remotely is still found by its
                        // link.
                        var scene = project.GetAllWirelessScenes().FirstOrDefault(s => s.LinkID == lmbrScene.link_id || s.ID == lmbrScene.id);
                        if (scene == null)
                        {
                            progress?.Report($"[{lmbrScene.name}]: Adding scene to project. Read devices to restore actions.");
                            scene = folder.AddWirelessScene(lmbrScene);
                        }
                        else if (scene.Folder != folder)
                        {
                            progress?.Report($"[{lmbrScene.name}]: Moving to folder {folder.Name}. Read devices to restore actions.");
                            // A move is done by removing the old scene and adding a new one built
                            // from the remote data, so the local object is replaced rather than
                            // edited.
                            scene.Folder?.RemoveWirelessScene(scene, true);
                            scene = folder.AddWirelessScene(lmbrScene);
                        }
                        else
                        {
                            // Same folder: every tracked field is copied from the remote scene
                            // onto the existing local object.
                            scene.LinkID = lmbrScene.link_id;
                            scene.Name = lmbrScene.name;
                            scene.Active = lmbrScene.active;
                            scene.Hidden = lmbrScene.hidden;
                            scene.Description = lmbrScene.description;
                            scene.DisplayIndex = lmbrScene.display_index;
                            scene.ID = lmbrScene.id;
                            scene.BacnetEnabled = lmbrScene.bacnet_enabled;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                progress?.Report($"Error reading scenes: {ex.Message}");
                Logger.Log(LogType.Error, $"Error reading scenes", ex, nameof(Execute));
                return false;
            }
        }
    }

}

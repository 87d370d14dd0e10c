/*
 * Brings the remote scene list in line with the project: it first removes remote scenes that are
 * stale or reserved, then sends every local non-reserved scene that has no equal counterpart
 * remotely. Remote scenes come from the constructor argument or a GetScenes call. A failed delete
 * or send does not stop the loop; it sets a flag that makes the final result false once all the
 * work has been attempted.
 */
using GARRIVAN.LMBRAPI;
using System.Collections.Generic;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    using static GARRIVAN.Domain.Repository.DLMdb;
    using Logging;
    using System;
    using System.Linq;
    using System.Runtime;
    using System.Threading;
    using System.Threading.Tasks;

    public class SendScenes : ICommissioningProcess
    {
        private readonly Project project;
        private readonly LMBRAPI.ILMBRApi consumer;
        private IEnumerable<Scene> remoteScenes;

        public SendScenes(Project project, LMBRAPI.ILMBRApi consumer, IEnumerable<LMBRAPI.Scene> remoteScenes = null)
        {
            this.project = project ?? throw new ArgumentNullException(nameof(project));
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
            this.remoteScenes = remoteScenes;
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            progress?.Report($"Starting send scenes process...");
            try
            {
                if (remoteScenes == null)
                {
                    GetScenes getScenesProcess = new GetScenes(consumer);
                    if (!await getScenesProcess.Execute(progress, token)) return false;
                    remoteScenes = getScenesProcess.Scenes;
                }
                bool subprocessFailed = false;

                // A remote scene counts as orphaned when its id is in the database's DeletedUUIDs
                // and no local scene still has that ID, or when its link_id is reserved.
                var orphanedRemoteScenes = remoteScenes.Where(e => (project.Db.DeletedUUIDs.Any(d => d.UUID == e.id) && !project.GetAllWirelessScenes().Any(x => x.ID == e.id)) || WirelessScene.IsReservedLinkId(e.link_id)).ToList();
                var deletedRemoteScenes = new List<Scene>();
                foreach (var scene in orphanedRemoteScenes)
                {
                    var deleteSceneProcess = new DeleteScene(scene, consumer);
                    if (!await deleteSceneProcess.Execute(progress, token)) subprocessFailed = true;
                    else deletedRemoteScenes.Add(scene);
                }
                // Only deletions that succeeded are taken out, so a scene whose delete failed
                // stays in the list handed to SendScene.
                var remainingRemoteScenes = remoteScenes.Where(r => !deletedRemoteScenes.Contains(r)).ToList();

                var localScenes = project.GetAllWirelessScenes().Where(scene => !scene.IsReservedScene);
                // Contains relies on Scene equality, so a local scene equal to a remote one is
                // skipped and only new or changed scenes are sent.
                var localScenesNeedToBeSent = localScenes.Where(x => !remainingRemoteScenes.Contains(x.Scene));
                foreach (var wirelessScene in localScenesNeedToBeSent)
                {
                    // The list given to each SendScene excludes the scenes deleted above.
                    if (!await new SendScene(wirelessScene, remainingRemoteScenes.ToList(), consumer).Execute(progress, token)) subprocessFailed = true;
                }
                return !subprocessFailed;
            }
            catch( Exception ex )
            {
                progress?.Report($"Error sending scenes: {ex.Message}");
                Logger.Log(LogType.Error, $"Error sending scenes", ex, nameof(Execute));
                return false;
            }
        }
    }
}

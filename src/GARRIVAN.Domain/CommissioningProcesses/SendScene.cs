/*
 * Pushes one local wireless scene to the remote device, choosing between doing nothing, updating,
 * or replacing. The remote list comes from the constructor or, if null, from a GetScenes call at
 * the start of Execute. Scenes with reserved link IDs are refused in the constructor with an
 * ArgumentException. A failed sub-step returns false, and exceptions are reported and return
 * false.
 */
using GARRIVAN.LMBRAPI;

namespace GARRIVAN.Domain.CommissioningProcesses
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class SendScene : ICommissioningProcess
    {
        private readonly LMBRAPI.ILMBRApi consumer;
        private WirelessScene wirelessScene;
        private IEnumerable<LMBRAPI.Scene> lmbrScenes;

        public SendScene( WirelessScene wirelessScene, IEnumerable<LMBRAPI.Scene> lmbrScenes ,LMBRAPI.ILMBRApi consumer)
        {
            this.wirelessScene = wirelessScene ?? throw new ArgumentNullException(nameof(wirelessScene));
            this.lmbrScenes = lmbrScenes;
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
            if(wirelessScene.IsReservedScene)
            {
                throw new ArgumentException($"LinkID {wirelessScene.LinkID} is reserved. Cannot send reserved scenes.", nameof(wirelessScene));
            }
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            try
            {
                if(lmbrScenes == null )
                {
                    progress?.Report($"[{wirelessScene.Name}]: Reading existing scenes from the LMBR.");
                    var scenesProcess = new GetScenes(consumer);
                    if (!await scenesProcess.Execute(progress, token)) return false;
                    lmbrScenes = scenesProcess.Scenes;
                }

                // The remote scene is found by id first; when it equals the local Scene under
                // Scene.Equals nothing is sent, otherwise the remote copy is patched.
                var lmbrScene = lmbrScenes.FirstOrDefault(s => s.id == wirelessScene.Scene.id);
                if( lmbrScene != null)
                {
                    if( lmbrScene.Equals(wirelessScene.Scene) )
                    {
                        return true;
                    }
                    else
                    {
                        var updateSceneProcess = new UpdateScene(wirelessScene, consumer);
                        if (!await updateSceneProcess.Execute(progress, token)) return false;
                    }
                }
                else
                {
                    // With no id match, any remote scene already holding the same link_id is
                    // deleted before creating: local id 5 with link 12, while remote id 9 holds
                    // link 12, removes 9 first, then CreateScene stores the new id and link_id.
                    var matchingLinkIdScene = lmbrScenes.FirstOrDefault( x => x.link_id == wirelessScene.Scene.link_id);
                    if ( matchingLinkIdScene != null)
                    {
                        var deleteSceneProcess = new DeleteScene(matchingLinkIdScene, consumer);
                        if (!await deleteSceneProcess.Execute(progress, token)) return false;
                    }
                    var createSceneProcess = new CreateScene(wirelessScene, consumer);
                    if (!await createSceneProcess.Execute(progress, token)) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                progress?.Report($"[{wirelessScene.Name}]: Error sending scene: {ex.Message}");
                return false;
            }
        }

    }
}

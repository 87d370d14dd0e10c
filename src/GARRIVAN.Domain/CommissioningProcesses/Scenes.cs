/*
 * Holds the single-step scene operations against the remote API: create, update, delete and read,
 * each an ICommissioningProcess that returns false on cancellation or on an error response. Every
 * step reports a start message, makes one consumer call and hands the response to
 * SceneHelper.CheckForErrors, which turns a null response or a non-empty error list into progress
 * messages and false. Each step's ToString text is the verb used in those messages, so changing it
 * changes what users read. SendScene and SendScenes compose these steps.
 */
namespace GARRIVAN.Domain.CommissioningProcesses
{
    using GARRIVAN.LMBRAPI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    internal class CreateScene : ICommissioningProcess
    {
        WirelessScene wirelessScene;
        LMBRAPI.ILMBRApi consumer;

        public CreateScene(WirelessScene wirelessScene, LMBRAPI.ILMBRApi consumer)
        {
            this.wirelessScene = wirelessScene ?? throw new ArgumentNullException(nameof(wirelessScene));
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            progress?.Report($"[{wirelessScene.Name}]: Creating scene...");

            // Posts the local scene's Scene payload; on success the id and link_id assigned
            // remotely are copied back onto the wireless scene.
            var response = await consumer.PostScene(wirelessScene.Scene, token).ConfigureAwait(false);
            if (!SceneHelper.CheckForErrors(response, wirelessScene.Name, this.ToString(), progress)) return false;
            wirelessScene.ID = response.data.id;
            wirelessScene.LinkID = response.data.link_id;
            return true;
        }

        public override string ToString()
        {
            return "create scene";
        }
    }

    internal class UpdateScene : ICommissioningProcess
    {
        WirelessScene wirelessScene;
        LMBRAPI.ILMBRApi consumer;

        public UpdateScene(WirelessScene wirelessScene, LMBRAPI.ILMBRApi consumer)
        {
            this.wirelessScene = wirelessScene ?? throw new ArgumentNullException(nameof(wirelessScene));
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            progress?.Report($"[{wirelessScene.Name}]: Updating scene...");

            // Nothing is copied back from a patch response; only its error state decides the
            // result.
            var response = await consumer.PatchScene(wirelessScene.Scene, token).ConfigureAwait(false);
            return SceneHelper.CheckForErrors(response, wirelessScene.Name, this.ToString(), progress);
        }

        public override string ToString()
        {
            return "update scene";
        }
    }

    internal class DeleteScene : ICommissioningProcess
    {
        Scene scene;
        LMBRAPI.ILMBRApi consumer;

        /// <summary>
        /// Both constructors end with the plain Scene to delete; this one also rejects a wireless
        /// scene whose Scene is null.
        /// </summary>
        public DeleteScene(WirelessScene wirelessScene, LMBRAPI.ILMBRApi consumer)
        {
            if (wirelessScene == null) throw new ArgumentNullException(nameof(wirelessScene));
            if (wirelessScene.Scene == null) throw new ArgumentNullException(nameof(wirelessScene.Scene));
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
            this.scene = wirelessScene.Scene;
        }
        public DeleteScene(Scene scene, LMBRAPI.ILMBRApi consumer)
        {
            this.scene = scene ?? throw new ArgumentNullException(nameof(scene));
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            progress?.Report($"[{scene.name}]: Deleting scene...");

            var response = await consumer.DeleteScene(scene, token).ConfigureAwait(false);
            return SceneHelper.CheckForErrors(response, scene.name, this.ToString(), progress);
        }

        public override string ToString()
        {
            return "delete scene";
        }
    }

    internal class GetScenes : ICommissioningProcess
    {
        LMBRAPI.ILMBRApi consumer;

        /// <summary>
        /// Starts as an empty list and is replaced with response.data only on success, so after a
        /// failed Execute callers still see the earlier value.
        /// </summary>
        public IEnumerable<LMBRAPI.Scene> Scenes { get; set; }

        public GetScenes(LMBRAPI.ILMBRApi consumer)
        {
            this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
            this.Scenes = new List<Scene>();
        }

        public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
        {
            if (token.IsCancellationRequested) return false;
            progress?.Report($"Reading scenes...");

            var response = await consumer.GetScenes(token).ConfigureAwait(false);
            // The step's own name serves as both label and verb, giving messages like "[read
            // scenes]: Failed to read scenes." followed by the error.
            if (!SceneHelper.CheckForErrors(response, ToString(), ToString(), progress)) return false;
            this.Scenes = response.data;
            return true;
        }

        public override string ToString()
        {
            return "read scenes";
        }
    }

    public static class SceneHelper
    {
        /// <summary>
        /// Returns true only when a response exists and its errors list is null or empty; each
        /// error gets its own progress line, and response.data is not checked here.
        /// </summary>
        public static bool CheckForErrors<T>(LMBResponse<T> response, string sceneName, string crudAction, IProgress<string> progress)
        {
            if (response == null)
            {
                progress?.Report($"[{sceneName}]: Failed to get a response.");
                return false;
            }
            else if (response?.errors != null && response.errors.Any())
            {
                response.errors.ForEach(error => progress?.Report($"[{sceneName}]: Failed to {crudAction}. {error}"));
                return false;
            }
            return true;
        }
    }

}

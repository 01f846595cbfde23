using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-ins keep static state (the scene, PlayerPrefs, input, services), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, empty PlayerPrefs and the services' first state.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
        Advertisement.result = ShowResult.Finished;
        StoreStandIn.answersPaid = false;
        Social.Active = null;
        Application.quitRequested = false;
        SceneManager.requestedScene = null;
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
    }
}

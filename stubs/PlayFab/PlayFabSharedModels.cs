// Stand-in for the PlayFab SDK's shared models: the base classes of the request and result models
// kept in src/PlayFab (nothing calls PlayFab here).
namespace PlayFab.SharedModels
{
    public class PlayFabRequestCommon
    {
    }

    public class PlayFabResultCommon
    {
    }
}

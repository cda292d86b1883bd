// Stand-in for the Fyber ads plugin's FyberPlugin.IntegrationAnalyzer: there is no ad network,
// so the test suite only says so.
using UnityEngine;

namespace FyberPlugin
{
    public static class IntegrationAnalyzer
    {
        public static void ShowTestSuite()
        {
            Debug.Log("Fyber: integration test suite (no ad network in this build)");
        }
    }
}

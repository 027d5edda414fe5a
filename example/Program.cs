// Placeholder until the example's issue.
UnityEngine.Host.Frame();

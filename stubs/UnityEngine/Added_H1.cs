// Part of the Unity stand-in (added by H1): ParticleSystem.startSize, the legacy start-size property.
namespace UnityEngine
{
    public partial class ParticleSystem
    {
        float _startSize = 1;
        public float startSize { get { return _startSize; } set { _startSize = value; } }
    }
}

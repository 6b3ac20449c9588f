/*
 * Keeps a group of particle systems in step with an EffectSettings visibility flag. They play and
 * emit when the flag turns true, and stop when it turns false. Start finds the settings and caches
 * the particle systems beneath it.
 */
using UnityEngine;
 
public class FadeInOutParticles : MonoBehaviour {
private EffectSettings effectSettings;
private ParticleSystem[] particles;
private bool oldVisibleStat;
 
/// <summary>
/// Searches each ancestor's subtree, moving upward, until an EffectSettings is found. Start relies
/// on one existing.
/// </summary>
private void GetEffectSettingsComponent(Transform tr) {
Transform curTr = tr.parent;
if (curTr != null) {
this.effectSettings = curTr.GetComponentInChildren<EffectSettings>();
if (this.effectSettings == null)
GetEffectSettingsComponent(curTr);
}
}
 
void Start() {
GetEffectSettingsComponent(transform);
this.particles = effectSettings.GetComponentsInChildren<ParticleSystem> ();
this.oldVisibleStat = effectSettings.IsVisible;
}
 
void Update() {
// Acts only when IsVisible changes, so each transition runs Play or Stop once.
if (effectSettings.IsVisible != oldVisibleStat) {
if (effectSettings.IsVisible) {
foreach (ParticleSystem ps in this.particles) {
if (effectSettings.IsVisible) {
ps.Play();
ps.enableEmission = true;
}
}
} else {
foreach (ParticleSystem ps in this.particles) {
if (!effectSettings.IsVisible) {
ps.Stop();
ps.enableEmission = false;
}
}
}
}
oldVisibleStat = effectSettings.IsVisible;
}
}

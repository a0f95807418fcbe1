/*
 * Shared default node names; RedirectParticleDirection uses TargetNodeName as its default anchor
 * name.
 */
using UnityEngine;

public class ParticleSystemCommonParams
{
    public static string AttackerNodeName = "weapon_01";
    public static string TargetNodeName = "Bip01 Spine1";
}

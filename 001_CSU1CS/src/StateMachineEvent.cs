/// <summary>
/// Animation events and state ids shared by Lua, BGCUAnimStateCtrl (its numeric tables) and
/// BGCUAnimatorController.
/// </summary>
public enum StateMachineEvent
{
    Act_Born = 1,
    Act_Stand = 2,
    Act_Run = 3,
    Act_Death = 4,
    Act_Skill = 5,
    Act_Attack = 6,
    Act_Morph = 7,
    Act_Rebirth = 8,
    Act_Dir_Attack = 9,
    Act_Cast_Spell = 10,
    Act_Show = 11,
    Act_Win = 12,
    Act_JumpUp = 13,
    Act_JumpDown = 14,
    Act_UseItem = 15,
}

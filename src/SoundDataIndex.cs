/// <summary>
/// The sound effects that InGameSoundControl.SoundMSC plays, each loaded as "!!SOUND/" + its name.
/// </summary>
public enum SoundDataIndex { BossAMonster_Fire_Rocket, Captain_LandmineD_Release, LandBomb_Damage_Trap, Monster_Attk_Explosion_2 }

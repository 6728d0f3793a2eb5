/*
 * Battle-typed component of the Unity Atoms SyncVariableInstancerToCollection, supplying the
 * value, variable and instancer types; all behaviour comes from the generic base.
 */
using UnityEngine;

namespace UnityAtoms
{
    [EditorIcon("atom-icon-delicate")]
    [AddComponentMenu("Unity Atoms/Sync Variable Instancer to Collection/Sync Battle Variable Instancer to Collection")]
    public class SyncBattleVariableInstancerToCollection : BaseAtoms.SyncVariableInstancerToCollection<
        Battle,
        BattleVariable,
        BattleVariableInstancer>
        
    {
        
    }
}

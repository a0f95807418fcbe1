using UnityEngine;

/// <summary>
/// InitModel moves the object and all its descendants to a named layer and caches its Animator.
/// PlayAnim then fires a trigger after clearing every trigger parameter. The transform is cached in
/// Awake, which must run before InitModel.
/// </summary>
public class UIBattleMainModelLogic : WELLANOMonoBehaviour
{
    private int maskLayer;
    private Transform mModelTr;
    private Animator mModelAnim;

    void Awake()
    {
        SetTransform();
    }

    void SetTransform()
	{
        mModelTr = transform;
	}

    public void InitModel(string layerMask )
    {
        maskLayer = LayerMask.NameToLayer(layerMask);
        AdjustLayerMask(mModelTr);
        mModelAnim = mModelTr.GetComponent<Animator>();
    }

    public void PlayAnim( string triggerName )
    {
        if ( mModelAnim != null )
        {
            // All trigger parameters are reset first, so triggers set earlier but not yet consumed
            // cannot fire after the new one.
            for ( int i = 0 ; i < mModelAnim.parameters.Length ; ++i )
            {
                if ( mModelAnim.parameters[ i ].type == AnimatorControllerParameterType.Trigger )
                {
                    mModelAnim.ResetTrigger( mModelAnim.parameters[ i ].nameHash );
                }
            }
            mModelAnim.SetTrigger( triggerName );
        }
    }

    void AdjustLayerMask( Transform trans)
    {
        // A null argument falls back to this object's own transform. The recursion then walks the
        // hierarchy depth first, so every descendant gets the layer.
        if ( trans == null )
        {
            SetTransform();
            trans = mModelTr;
        }
        trans.gameObject.layer = maskLayer;

        for ( int i = 0 ; i < trans.childCount ; ++i )
        {
            var child = trans.GetChild( i );
            AdjustLayerMask( child );
        }
    }
}

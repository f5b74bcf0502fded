/*
 * Sets the object's local scale from the main camera's aspect ratio when the object is enabled.
 * fitScreen picks one of three preset scales and applies it to the width or the height axis,
 * according to fitOption. With constrainProportions set, the other axis gets the same value, so
 * the proportions stay even.
 */
using System;
using UnityEngine;

[Serializable]
public class scaleAccordingWithResolution : MonoBehaviour
{

    public FitOptions fitOption;

    public bool constrainProportions;

    /// <summary>
    /// Used for aspect 1.55 and above, e.g. 1.78.
    /// </summary>
    private float scaleToFitWider;

    /// <summary>
    /// Used for aspect below 1.4, e.g. 1.33.
    /// </summary>
    private float scaleToFitIpad;

    /// <summary>
    /// Used for aspect from 1.4 up to 1.55, e.g. 1.5.
    /// </summary>
    private float scaleToFitIphone4;

    /// <summary>
    /// OnEnable rather than Start, so the scale is recomputed every time the object is activated.
    /// </summary>
    public virtual void OnEnable()
    {
        fitScreen();
    }

    public virtual void fitScreen()
    {
        float usedScale = scaleToFitWider;
        print(Camera.main.aspect);
        // The checks run in this order so that the narrower threshold overrides the earlier one:
        // 1.5 gives 1.25, but 1.33 passes both and ends at 1.12.
        if (Camera.main.aspect < 1.55f) usedScale = scaleToFitIphone4;
        if (Camera.main.aspect < 1.4f) usedScale = scaleToFitIpad;
        if (fitOption == FitOptions.Width) fitScreenWidth(usedScale);
        else fitScreenHeight(usedScale);
    }

    public virtual void fitScreenWidth(float scale)
    {
        float calculatedScale = scale * Screen.width / Screen.width;
        // Copies localScale, edits a component and assigns it back, because transform.localScale
        // returns a copy.
        Vector3 localScale = transform.localScale;
        localScale.x = calculatedScale;
        transform.localScale = localScale;
        if (constrainProportions)
        {
            // Rereads localScale so the x just written is kept.
            localScale = transform.localScale;
            localScale.y = calculatedScale;
            transform.localScale = localScale;
        }
    }

    public virtual void fitScreenHeight(float scale)
    {
        float calculatedScale = scale * Screen.height / Screen.height;
        Vector3 localScale = transform.localScale;
        localScale.y = calculatedScale;
        transform.localScale = localScale;
        if (constrainProportions)
        {
            // Rereads localScale so the y just written is kept.
            localScale = transform.localScale;
            localScale.x = calculatedScale;
            transform.localScale = localScale;
        }
    }

    public scaleAccordingWithResolution()
    {
        scaleToFitWider = 1.48f;
        scaleToFitIpad = 1.12f;
        scaleToFitIphone4 = 1.25f;
    }
}

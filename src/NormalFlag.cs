/*
 * Callback holder with a validity flag. start sets the flag and calls onStart, update calls
 * onUpdate only while the flag is set, and finish clears it and calls onFinish; callbacks that are
 * not set are skipped.
 */
using System;
using BehaviorLibrary.Components.Decorators;
public class NormalFlag
{
    public Action onStart;
    public Action onUpdate;
    public Action onFinish;

    private bool validFlag;
    public bool Valid { get { return this.validFlag; } }

    public object param;
    public float paramFloat;

    public void start()
    {
        this.validFlag = true;
        if(onStart!=null)
        onStart();
    }
    public void update()
    {
        if (!this.validFlag)
            return;
        if(onUpdate!=null)
        onUpdate();
    }
    public void finish()
    {
        this.validFlag = false;
        if(onFinish!=null)
        onFinish();
    }

}

/*
 * Holds a root node and ticks it once per Behave call, storing the root's result in ReturnCode.
 * Codes other than Failure, Success and Running are reported as Running, and an exception thrown
 * from the tree is logged and reported as Failure.
 */
using System;
using BehaviorLibrary.Components.Composites;

public class Behavior
{
    private BehaviorNode _Root;

    private BTCode _ReturnCode;
    public BTCode ReturnCode { get { return _ReturnCode; } set { _ReturnCode = value; } }

    /// <summary>
    /// An IndexSelector argument binds to this overload because it is the more specific match.
    /// </summary>
    public Behavior(IndexSelector root)
    {
        this._Root = root;
    }

    public Behavior(BehaviorNode root)
    {
        _Root = root;
    }

    public BTCode Behave()
    {
        try
        {
            switch (_Root.Behave())
            {
                case BTCode.Failure:
                    ReturnCode = BTCode.Failure;
                    return ReturnCode;
                case BTCode.Success:
                    ReturnCode = BTCode.Success;
                    return ReturnCode;
                case BTCode.Running:
                    ReturnCode = BTCode.Running;
                    return ReturnCode;
                default:
                    ReturnCode = BTCode.Running;
                    return ReturnCode;
            }
        }
        catch (Exception e)
        {
            Log.error(e);
            ReturnCode = BTCode.Failure;
            return ReturnCode;
        }
    }
}

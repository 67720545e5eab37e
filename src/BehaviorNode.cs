/*
 * Base class for the tree nodes. It holds the children array, links each child back to its parent,
 * and decides whether a node's name is traced by asking the top of its parent chain.
 */
using System;

public abstract class BehaviorNode:IBtNode
{
    public string name { get; set; }
    private bool traceFlag;
    public IBtNode father { get; set; }
    protected BTCode ReturnCode;

    protected IBtNode[] children;

    public abstract BTCode Behave();


    protected void setChildren(IBtNode[] children) {
        this.children = children;
        foreachChild((child)=>child.father=this);
    }
    protected void foreachChild(Action<IBtNode> action)
    {
        if (action == null)
            return;
        foreach (var item in children)
        {
            action(item);
        }
    }
    public void openTrace(bool flag)
    {
        this.traceFlag = flag;
    }
    
    public bool isTraceOpen()
    {
        // Recurses up through BehaviorNode parents, so only the topmost node's openTrace flag
        // counts for the whole tree.
        if (father!=null&&father is BehaviorNode)
        {
            return (father as BehaviorNode).isTraceOpen();
        }
        else
            return traceFlag;
    }

    public void traceName()
    {
        if (name != null&& isTraceOpen())
        {
            Log.trace("c",name);
        }
    }

    public virtual void forceBreak()
    {

    }
}

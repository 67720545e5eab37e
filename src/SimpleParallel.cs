/// <summary>
/// Composite that, on each tick, updates the attached service, ticks the background task and then
/// the main task, and reports only the main task's result. forceBreak is passed on to both tasks.
/// </summary>
public class SimpleParallel:BehaviorNode,IBtComposite
{
    private IBtNode mainTask;
    private IBtNode backgroundTask;
    private IService service;

    public SimpleParallel(IBtNode mainTask,IBtNode backgroundTask)
    {
        this.mainTask = mainTask;
        this.backgroundTask = backgroundTask;
    }

    public void attachService(IService service)
    {
        this.service = service;
    }

    public static SimpleParallel of(IBtNode mainTask,IBtNode backgroundTask)
    { return new SimpleParallel(mainTask,backgroundTask); }

    public override BTCode Behave()
    {
        traceName();
        if (service != null)
        {
            service.update();
        }
        backgroundTask.Behave();
        return mainTask.Behave();

    }

    public override void forceBreak()
    {
        mainTask.forceBreak();
        backgroundTask.forceBreak();
    }
}

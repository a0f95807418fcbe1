/*
 * Singleton that runs registered callbacks, ordered by position number, each time Unity is about
 * to render canvases. Awake hooks Run into Canvas.willRenderCanvases, and OnDestroy unhooks it.
 * Regist inserts a callback into a SortLayoutList at the given position, and Run walks the list
 * from its head.
 */
using UnityEngine;

public class WillRenderCanvasMgr : U1MonoSingleton<WillRenderCanvasMgr>
{
    private struct FunctionPair
    {
        public int prior;
        public Canvas.WillRenderCanvases function;

        private FunctionPair(Canvas.WillRenderCanvases function, int prior)
        {
            this.prior = prior;
            this.function = function;
        }
    }

    private SortLayoutList<Canvas.WillRenderCanvases> functions = new SortLayoutList<Canvas.WillRenderCanvases>();

    void Awake()
    {
        Canvas.willRenderCanvases += Run;
    }

    void OnDestroy()
    {
        Canvas.willRenderCanvases -= Run;
    }
    public void Regist(Canvas.WillRenderCanvases render, int pos = -1){

        // With no position given, the callback goes after the last entry. For example, a last
        // entry at 51 gives 52, and an empty list gives 0.
        if(pos == -1){
            if(functions.end != null){
                pos = functions.end.layoutIndex + 1;
            }else{
                pos = 0;
            }
        }
        functions.InsertData(render, pos);
    }

    public void UnRegist(Canvas.WillRenderCanvases render, int pos = -1){

        // pos is not read; the entry is found by its delegate.
        functions.RemoveData(render);
    }

    void Run()
    {
        for(SortLayoutData<Canvas.WillRenderCanvases> f = functions.head; f != null; f = f.child){
            f.data.Invoke();
        }
    }
}

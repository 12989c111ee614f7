// WBTB 模板编辑按钮（TempEdit）：风格，以及在光标处插入的各个模块
function WBTB_velvozoCss()
{
    var url = prompt("风格样式表地址：", "style.css");
    if (url)
    {
        WBTB_InsertHtml("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + WBTB_encode(url) + "\"/>");
    }
}

// 模块以其名字为 class 插入，如 velvozo_toplist
function WBTB_velvozo(name)
{
    WBTB_InsertHtml("<div class=\"" + name + "\">{" + name + "}</div>");
}

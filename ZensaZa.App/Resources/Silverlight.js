// Places the ZensaZa Deep Zoom viewer (the Silverlight application zensaza.xap) in the page
// and hands it the image description mm.xml; path is the folder beside the page that holds both.
function createViewer(path) {
    document.write(
        '<object data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">' +
        '<param name="source" value="' + path + '/zensaza.xap" />' +
        '<param name="initParams" value="source=' + path + '/mm.xml" />' +
        '<p>The Silverlight plug-in is needed to view this mosaic: <a href="' + path + '/mm.xml">' + path + '/mm.xml</a></p>' +
        '</object>');
}

// Stand-in for the native PDFtoX and PDFtoXPD libraries (PDFtoX.dll, PDFtoXPD.dll), which can't be
// had here. It exports the entry points that PDFtoX.cs and PDFtoXPD.cs declare and does the work
// through Debian's poppler (poppler-cpp). Built twice, as libPDFtoX.so and libPDFtoXPD.so, which
// Mono loads for DllImport("PDFtoX.dll") and DllImport("PDFtoXPD.dll"). Strings arrive as UTF-8;
// pages are counted from 1.
#include <poppler-document.h>
#include <poppler-image.h>
#include <poppler-page.h>
#include <poppler-page-renderer.h>

#include <map>
#include <memory>
#include <string>

typedef int (*CB_PROGRESS)(int nMin, int nMax, int nCur);

static std::map<int, std::unique_ptr<poppler::document>> docs;
static int lastHandle = 0;

static std::unique_ptr<poppler::page> LoadPage(int hPDF, int lPage)
{
    auto it = docs.find(hPDF);
    if (it == docs.end() || lPage < 1 || lPage > it->second->pages())
        return nullptr;
    return std::unique_ptr<poppler::page>(it->second->create_page(lPage - 1));
}

extern "C" {

// A positive handle, or 0 for a null path or a file that is missing, no PDF or locked.
int OpenPDF(const char *szPDFFileName, const char *szPWD)
{
    if (!szPDFFileName)
        return 0;
    std::string pwd = szPWD ? szPWD : "";
    poppler::document *doc = poppler::document::load_from_file(szPDFFileName, pwd, pwd);
    if (!doc)
        return 0;
    if (doc->is_locked()) {
        delete doc;
        return 0;
    }
    docs[++lastHandle].reset(doc);
    return lastHandle;
}

int ClosePDF(int hPDF)
{
    return docs.erase(hPDF) ? 1 : 0;
}

int GetPageNum(int hPDF)
{
    auto it = docs.find(hPDF);
    return it == docs.end() ? 0 : it->second->pages();
}

// Page sizes in PDF points, from the media box; 0 for a bad handle or page.
int GetPageWidth(int hPDF, int lPage)
{
    auto page = LoadPage(hPDF, lPage);
    return page ? (int)page->page_rect(poppler::media_box).width() : 0;
}

int GetPageHeight(int hPDF, int lPage)
{
    auto page = LoadPage(hPDF, lPage);
    return page ? (int)page->page_rect(poppler::media_box).height() : 0;
}

// Renders pages nFrom..nTo at dpi into szDir/<szPrefix><page>.<ext>, nFormat 0 png, 1 jpeg,
// 2 tiff; nBit 8 is grey, 32 keeps alpha, anything else is 24-bit colour. Returns how many
// files it wrote.
int ExportIMG(int hPDF, const char *szDir, const char *szPrefix, int nFormat, int dpi, int nBit,
              int nFrom, int nTo, CB_PROGRESS ProgressFun)
{
    static const char *formats[] = {"png", "jpeg", "tiff"};
    if (!szDir || nFormat < 0 || nFormat > 2 || dpi <= 0)
        return 0;
    poppler::page_renderer renderer;
    renderer.set_render_hints(poppler::page_renderer::antialiasing |
                              poppler::page_renderer::text_antialiasing);
    renderer.set_image_format(nBit == 8    ? poppler::image::format_gray8
                              : nBit == 32 ? poppler::image::format_argb32
                                           : poppler::image::format_rgb24);
    int written = 0;
    for (int n = nFrom; n <= nTo; n++) {
        auto page = LoadPage(hPDF, n);
        if (!page)
            break;
        poppler::image img = renderer.render_page(page.get(), dpi, dpi);
        std::string file = std::string(szDir) + "/" + (szPrefix ? szPrefix : "") +
                           std::to_string(n) + "." + formats[nFormat];
        if (img.is_valid() && img.save(file, formats[nFormat], dpi))
            written++;
        if (ProgressFun)
            ProgressFun(nFrom, nTo, n);
    }
    return written;
}

}

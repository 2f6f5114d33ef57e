/*
 * Each constructor pairs a certificate presenter with a certificate panel and differs only in the
 * entity it sets on the presenter. That entity is one of four things: an existing certificate, a
 * certificate view, a blank certificate built through the shared proxy, or a blank one with its
 * number already set.
 */
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class CertificateWorkItem: WorkItem
    {
        public CertificateWorkItem(Certificate certificate)
        {
            Presenter = new CertificatePresenter();
            Presenter.Entity = certificate;
            IView view = new CertificatePanel();
            Presenter.View = view;
        }
        public CertificateWorkItem()
        {
            Presenter = new CertificatePresenter();
            // The blank certificate is created through the shared proxy instance, like the one in
            // the numbered overload.
            Presenter.Entity = new Certificate(Proxy.Instance);
            IView view = new CertificatePanel();
            Presenter.View = view;
        }

        public CertificateWorkItem(string number)
        {
            this.Presenter = new CertificatePresenter();

            Certificate c = new Certificate(Proxy.Instance);
            // Only Number is set; every other field keeps the value the Certificate constructor
            // gives it.
            c.Number = number;
            this.Presenter.Entity = c;

            IView view = new CertificatePanel();
            this.Presenter.View = view;
        }

        public CertificateWorkItem(CertificateView certificate)
        {
            Presenter = new CertificatePresenter();
            // The presenter's Entity also accepts this view type directly, so no Certificate is
            // built here.
            Presenter.Entity = certificate;
            IView view = new CertificatePanel();
            Presenter.View = view;
        }
    }
}

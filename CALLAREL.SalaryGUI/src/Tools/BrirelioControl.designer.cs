namespace CALLAREL.SalaryGUI.Tools {
    partial class BrirelioControl {
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BrirelioControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand17 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand18 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand19 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand20 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand21 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand22 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand23 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand24 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand25 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand26 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand27 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand28 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand29 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand30 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand31 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand32 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand34 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand35 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand36 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand37 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand38 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand39 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand40 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand41 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand42 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand43 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand44 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand45 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand46 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand47 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand48 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand49 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand50 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand51 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand52 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand53 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand54 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand55 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand56 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand57 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand58 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand59 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand60 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand61 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand62 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand63 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand64 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand65 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand66 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand67 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand68 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand69 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand70 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand71 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand72 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand73 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand74 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand75 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand76 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand77 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand78 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand79 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            this.tabCtrlBrirelio = new CALLAREL.Library.Controls.CALLARELTabContainer();
            this.tabPageConnection = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.btnCreate = new CALLAREL.Library.Controls.CALLARELButton();
            this.cbxTestData = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.cbxEncryption = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.cbxOffline = new CALLAREL.Library.Controls.CALLARELCheckBox();
            this.pnlServerInfo = new System.Windows.Forms.Panel();
            this.tbxInfo = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.pbxMessageFromServer = new System.Windows.Forms.PictureBox();
            this.lblLinkMessageFromServer = new CALLAREL.Library.Controls.CALLARELLabelLink();
            this.btnRefresh = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblReceiveEmail = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblResultNotYetAvailable = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.lblResultHidden = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.lblCompletionLink = new CALLAREL.Library.Controls.CALLARELLabelLink();
            this.dgridResults = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.lblResultsShown = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.btnReset = new CALLAREL.Library.Controls.CALLARELButton();
            this.tbxSubstituteOf = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblSubstituteOf = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblToDate = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dpickTo = new CALLAREL.Library.Controls.CALLARELDatePicker();
            this.lblFromDate = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dpickFrom = new CALLAREL.Library.Controls.CALLARELDatePicker();
            this.prbSend = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.pnlLineMiddle = new System.Windows.Forms.Panel();
            this.btnSend = new CALLAREL.Library.Controls.CALLARELButton();
            this.lblSendStepExplanation = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.tabPageOptions = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.btnDefaultUrl = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnPing = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnCheckInteroperability = new CALLAREL.Library.Controls.CALLARELButton();
            this.pnlTestBrirelio = new System.Windows.Forms.Panel();
            this.tbxPing = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblPing = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbx2ndOperand = new CALLAREL.Library.Controls.CALLARELNumberBox();
            this.lblOperand2 = new CALLAREL.Library.Controls.CALLARELLabel();
            this.dgridJob = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.lblJobTitle = new CALLAREL.Library.Controls.CALLARELLabelTitle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbxEmail = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblEmail = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxPhone = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblPhone = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxRespPerson = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.lblRespPerson = new CALLAREL.Library.Controls.CALLARELLabel();
            this.lblUrlDistributor = new CALLAREL.Library.Controls.CALLARELLabel();
            this.tbxUrlDistributor = new CALLAREL.Library.Controls.CALLARELTextBox();
            this.tabPageArchive = new CALLAREL.Library.Controls.CALLARELTabPage();
            this.btnExport = new CALLAREL.Library.Controls.CALLARELButton();
            this.btnSubstitute = new CALLAREL.Library.Controls.CALLARELButton();
            this.dgridArchive = new CALLAREL.Library.Controls.CALLARELDataGrid_Infragistics();
            this.lblGetArchiveFile = new CALLAREL.Library.Controls.CALLARELLabelNormal();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabCtrlBrirelio.SuspendLayout();
            this.tabPageConnection.SuspendLayout();
            this.pnlServerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMessageFromServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSubstituteOf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickFrom)).BeginInit();
            this.tabPageOptions.SuspendLayout();
            this.pnlTestBrirelio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRespPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUrlDistributor)).BeginInit();
            this.tabPageArchive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridArchive)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlBrirelio
            // 
            this.tabCtrlBrirelio.Controls.Add(this.tabPageConnection);
            this.tabCtrlBrirelio.Controls.Add(this.tabPageOptions);
            this.tabCtrlBrirelio.Controls.Add(this.tabPageArchive);
            this.tabCtrlBrirelio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabCtrlBrirelio.ItemSize = new System.Drawing.Size(20, 18);
            this.tabCtrlBrirelio.Location = new System.Drawing.Point(8, 5);
            this.tabCtrlBrirelio.Name = "tabCtrlBrirelio";
            this.tabCtrlBrirelio.SelectedIndex = 0;
            this.tabCtrlBrirelio.Size = new System.Drawing.Size(585, 386);
            this.tabCtrlBrirelio.TabIndex = 0;
            // 
            // tabPageConnection
            // 
            this.tabPageConnection.Controls.Add(this.btnCreate);
            this.tabPageConnection.Controls.Add(this.cbxTestData);
            this.tabPageConnection.Controls.Add(this.cbxEncryption);
            this.tabPageConnection.Controls.Add(this.cbxOffline);
            this.tabPageConnection.Controls.Add(this.pnlServerInfo);
            this.tabPageConnection.Controls.Add(this.pbxMessageFromServer);
            this.tabPageConnection.Controls.Add(this.lblLinkMessageFromServer);
            this.tabPageConnection.Controls.Add(this.btnRefresh);
            this.tabPageConnection.Controls.Add(this.lblReceiveEmail);
            this.tabPageConnection.Controls.Add(this.lblResultNotYetAvailable);
            this.tabPageConnection.Controls.Add(this.lblResultHidden);
            this.tabPageConnection.Controls.Add(this.lblCompletionLink);
            this.tabPageConnection.Controls.Add(this.dgridResults);
            this.tabPageConnection.Controls.Add(this.lblResultsShown);
            this.tabPageConnection.Controls.Add(this.btnReset);
            this.tabPageConnection.Controls.Add(this.tbxSubstituteOf);
            this.tabPageConnection.Controls.Add(this.lblSubstituteOf);
            this.tabPageConnection.Controls.Add(this.lblToDate);
            this.tabPageConnection.Controls.Add(this.dpickTo);
            this.tabPageConnection.Controls.Add(this.lblFromDate);
            this.tabPageConnection.Controls.Add(this.dpickFrom);
            this.tabPageConnection.Controls.Add(this.prbSend);
            this.tabPageConnection.Controls.Add(this.pnlLineMiddle);
            this.tabPageConnection.Controls.Add(this.btnSend);
            this.tabPageConnection.Controls.Add(this.lblSendStepExplanation);
            this.tabPageConnection.Location = new System.Drawing.Point(4, 22);
            this.tabPageConnection.Name = "tabPageConnection";
            this.tabPageConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConnection.Size = new System.Drawing.Size(577, 360);
            this.tabPageConnection.TabIndex = 1;
            this.tabPageConnection.Text = "Send";
            this.tabPageConnection.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            this.btnCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.BackgroundImage")));
            this.btnCreate.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.Location = new System.Drawing.Point(488, 76);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(80, 22);
            this.btnCreate.TabIndex = 38;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // cbxTestData
            // 
            this.cbxTestData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.ForeColor = System.Drawing.Color.DimGray;
            this.cbxTestData.Appearance = appearance1;
            this.cbxTestData.Location = new System.Drawing.Point(295, 19);
            this.cbxTestData.Margin = new System.Windows.Forms.Padding(0);
            this.cbxTestData.Name = "cbxTestData";
            this.cbxTestData.PrefToSave = "";
            this.cbxTestData.Size = new System.Drawing.Size(127, 15);
            this.cbxTestData.TabIndex = 36;
            this.cbxTestData.Text = "Send as Test data";
            this.cbxTestData.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxTestData.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxEncryption
            // 
            appearance2.ForeColor = System.Drawing.Color.DimGray;
            this.cbxEncryption.Appearance = appearance2;
            this.cbxEncryption.Location = new System.Drawing.Point(425, 19);
            this.cbxEncryption.Margin = new System.Windows.Forms.Padding(0);
            this.cbxEncryption.Name = "cbxEncryption";
            this.cbxEncryption.PrefToSave = "";
            this.cbxEncryption.Size = new System.Drawing.Size(143, 15);
            this.cbxEncryption.TabIndex = 37;
            this.cbxEncryption.Text = "Send Encrypted";
            this.cbxEncryption.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxEncryption.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbxOffline
            // 
            appearance3.ForeColor = System.Drawing.Color.DimGray;
            this.cbxOffline.Appearance = appearance3;
            this.cbxOffline.Location = new System.Drawing.Point(295, 3);
            this.cbxOffline.Margin = new System.Windows.Forms.Padding(0);
            this.cbxOffline.Name = "cbxOffline";
            this.cbxOffline.PrefToSave = "";
            this.cbxOffline.Size = new System.Drawing.Size(273, 15);
            this.cbxOffline.TabIndex = 35;
            this.cbxOffline.Text = "Offline Mode (create file for hand upload)";
            this.cbxOffline.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxOffline.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cbxOffline.Visible = false;
            // 
            // pnlServerInfo
            // 
            this.pnlServerInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlServerInfo.Controls.Add(this.tbxInfo);
            this.pnlServerInfo.Location = new System.Drawing.Point(125, 141);
            this.pnlServerInfo.Name = "pnlServerInfo";
            this.pnlServerInfo.Size = new System.Drawing.Size(443, 112);
            this.pnlServerInfo.TabIndex = 34;
            // 
            // tbxInfo
            // 
            this.tbxInfo.AcceptsReturn = true;
            this.tbxInfo.AlwaysInEditMode = true;
            appearance4.BackColor = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Top";
            this.tbxInfo.Appearance = appearance4;
            this.tbxInfo.AutoSize = false;
            this.tbxInfo.BackColor = System.Drawing.Color.FromArgb(238, 234, 230);
            this.tbxInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxInfo.Location = new System.Drawing.Point(0, 0);
            this.tbxInfo.Multiline = true;
            this.tbxInfo.Name = "tbxInfo";
            this.tbxInfo.PrefToSave = "";
            this.tbxInfo.ReadOnly = true;
            this.tbxInfo.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxInfo.Size = new System.Drawing.Size(443, 112);
            this.tbxInfo.TabIndex = 35;
            this.tbxInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxInfo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pbxMessageFromServer
            // 
            this.pbxMessageFromServer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxMessageFromServer.Image = ((System.Drawing.Image)(resources.GetObject("pbxMessageFromServer.Image")));
            this.pbxMessageFromServer.Location = new System.Drawing.Point(552, 123);
            this.pbxMessageFromServer.Name = "pbxMessageFromServer";
            this.pbxMessageFromServer.Size = new System.Drawing.Size(16, 16);
            this.pbxMessageFromServer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxMessageFromServer.TabIndex = 33;
            this.pbxMessageFromServer.TabStop = false;
            // 
            // lblLinkMessageFromServer
            // 
            this.lblLinkMessageFromServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLinkMessageFromServer.AutoSize = true;
            this.lblLinkMessageFromServer.Location = new System.Drawing.Point(442, 126);
            this.lblLinkMessageFromServer.Name = "lblLinkMessageFromServer";
            this.lblLinkMessageFromServer.Size = new System.Drawing.Size(108, 13);
            this.lblLinkMessageFromServer.TabIndex = 32;
            this.lblLinkMessageFromServer.TabStop = true;
            this.lblLinkMessageFromServer.Text = "Message from server";
            this.lblLinkMessageFromServer.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(488, 332);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 22);
            this.btnRefresh.TabIndex = 31;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblReceiveEmail
            // 
            this.lblReceiveEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblReceiveEmail.ForeColor = System.Drawing.Color.DimGray;
            this.lblReceiveEmail.Location = new System.Drawing.Point(5, 157);
            this.lblReceiveEmail.Name = "lblReceiveEmail";
            this.lblReceiveEmail.Size = new System.Drawing.Size(560, 197);
            this.lblReceiveEmail.TabIndex = 29;
            this.lblReceiveEmail.Text = "You will receive an e-mail when the server has finished with your request.";
            // 
            // lblResultNotYetAvailable
            // 
            this.lblResultNotYetAvailable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblResultNotYetAvailable.ForeColor = System.Drawing.Color.DimGray;
            this.lblResultNotYetAvailable.Location = new System.Drawing.Point(218, 126);
            this.lblResultNotYetAvailable.Name = "lblResultNotYetAvailable";
            this.lblResultNotYetAvailable.Size = new System.Drawing.Size(120, 14);
            this.lblResultNotYetAvailable.TabIndex = 27;
            this.lblResultNotYetAvailable.Text = "not yet available";
            // 
            // lblResultHidden
            // 
            this.lblResultHidden.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblResultHidden.ForeColor = System.Drawing.Color.DimGray;
            this.lblResultHidden.Location = new System.Drawing.Point(69, 125);
            this.lblResultHidden.Name = "lblResultHidden";
            this.lblResultHidden.Size = new System.Drawing.Size(464, 14);
            this.lblResultHidden.TabIndex = 26;
            this.lblResultHidden.Text = "Results of the file sent on";
            this.lblResultHidden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCompletionLink
            // 
            this.lblCompletionLink.AutoSize = true;
            this.lblCompletionLink.Location = new System.Drawing.Point(5, 337);
            this.lblCompletionLink.Name = "lblCompletionLink";
            this.lblCompletionLink.Size = new System.Drawing.Size(264, 13);
            this.lblCompletionLink.TabIndex = 30;
            this.lblCompletionLink.TabStop = true;
            this.lblCompletionLink.Text = "Click here to complete notification of the selected row";
            // 
            // dgridResults
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridResults.DisplayLayout.Appearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand5.Header.Appearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand6.Header.Appearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand7.Header.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand8.Header.Appearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand9.Header.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand10.Header.Appearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand11.Header.Appearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand12.Header.Appearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand13.Header.Appearance = appearance14;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand14.Header.Appearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand15.Header.Appearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand16.Header.Appearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Control;
            appearance18.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand17.Header.Appearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand18.Header.Appearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand19.Header.Appearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand20.Header.Appearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand21.Header.Appearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand22.Header.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand23.Header.Appearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand24.Header.Appearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand25.Header.Appearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand26.Header.Appearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand27.Header.Appearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand28.Header.Appearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand29.Header.Appearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand30.Header.Appearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand31.Header.Appearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand32.Header.Appearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand33.Header.Appearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand34.Header.Appearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand35.Header.Appearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand36.Header.Appearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Control;
            appearance38.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand37.Header.Appearance = appearance38;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand38.Header.Appearance = appearance39;
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand17);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand18);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand19);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand20);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand21);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand22);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand23);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand24);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand25);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand26);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand27);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand28);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand29);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand30);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand31);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand32);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand34);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand35);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand36);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand37);
            this.dgridResults.DisplayLayout.BandsSerializer.Add(ultraGridBand38);
            this.dgridResults.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dgridResults.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridResults.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridResults.DisplayLayout.GroupByBox.Appearance = appearance40;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridResults.DisplayLayout.GroupByBox.BandLabelAppearance = appearance41;
            this.dgridResults.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridResults.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            this.dgridResults.DisplayLayout.MaxBandDepth = 5;
            this.dgridResults.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridResults.DisplayLayout.MaxRowScrollRegions = 1;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridResults.DisplayLayout.Override.ActiveCellAppearance = appearance43;
            appearance44.BackColor = System.Drawing.SystemColors.Highlight;
            appearance44.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridResults.DisplayLayout.Override.ActiveRowAppearance = appearance44;
            this.dgridResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridResults.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridResults.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridResults.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridResults.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridResults.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridResults.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            this.dgridResults.DisplayLayout.Override.CardAreaAppearance = appearance45;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridResults.DisplayLayout.Override.CellAppearance = appearance46;
            this.dgridResults.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridResults.DisplayLayout.Override.CellPadding = 0;
            this.dgridResults.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridResults.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance47.BackColor = System.Drawing.SystemColors.Control;
            this.dgridResults.DisplayLayout.Override.FilterClearButtonAppearance = appearance47;
            this.dgridResults.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.dgridResults.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            this.dgridResults.DisplayLayout.Override.FilterRowSelectorAppearance = appearance48;
            this.dgridResults.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            this.dgridResults.DisplayLayout.Override.FixedHeaderAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridResults.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            appearance51.TextHAlignAsString = "Left";
            this.dgridResults.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.dgridResults.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridResults.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridResults.DisplayLayout.Override.MinRowHeight = 16;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.dgridResults.DisplayLayout.Override.RowAppearance = appearance52;
            this.dgridResults.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance53.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridResults.DisplayLayout.Override.RowSelectorAppearance = appearance53;
            appearance54.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridResults.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance54;
            this.dgridResults.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridResults.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridResults.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridResults.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridResults.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridResults.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridResults.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridResults.DisplayLayout.Override.TemplateAddRowAppearance = appearance55;
            this.dgridResults.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridResults.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridResults.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridResults.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance56.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            scrollBarLook1.Appearance = appearance56;
            this.dgridResults.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgridResults.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridResults.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridResults.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridResults.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridResults.HeadersHeigth = 0;
            this.dgridResults.Location = new System.Drawing.Point(8, 141);
            this.dgridResults.Name = "dgridResults";
            this.dgridResults.Size = new System.Drawing.Size(560, 185);
            this.dgridResults.TabIndex = 28;
            this.dgridResults.Text = "callarelDataGrid_Infragistics2";
            this.dgridResults.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblResultsShown
            // 
            this.lblResultsShown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblResultsShown.ForeColor = System.Drawing.Color.DimGray;
            this.lblResultsShown.Location = new System.Drawing.Point(5, 125);
            this.lblResultsShown.Name = "lblResultsShown";
            this.lblResultsShown.Size = new System.Drawing.Size(565, 14);
            this.lblResultsShown.TabIndex = 25;
            this.lblResultsShown.Text = "Results";
            this.lblResultsShown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReset
            // 
            this.btnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReset.BackgroundImage")));
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(291, 77);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(80, 22);
            this.btnReset.TabIndex = 18;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // tbxSubstituteOf
            // 
            appearance57.BackColor = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance57.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance57.TextHAlignAsString = "Left";
            appearance57.TextVAlignAsString = "Top";
            this.tbxSubstituteOf.Appearance = appearance57;
            this.tbxSubstituteOf.AutoSize = false;
            this.tbxSubstituteOf.BackColor = System.Drawing.Color.FromArgb(238, 234, 230);
            this.tbxSubstituteOf.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxSubstituteOf.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxSubstituteOf.Location = new System.Drawing.Point(125, 34);
            this.tbxSubstituteOf.Name = "tbxSubstituteOf";
            this.tbxSubstituteOf.PrefToSave = "";
            this.tbxSubstituteOf.ReadOnly = true;
            this.tbxSubstituteOf.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxSubstituteOf.Size = new System.Drawing.Size(443, 15);
            this.tbxSubstituteOf.TabIndex = 1;
            this.tbxSubstituteOf.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxSubstituteOf.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblSubstituteOf
            // 
            this.lblSubstituteOf.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSubstituteOf.ForeColor = System.Drawing.Color.DimGray;
            this.lblSubstituteOf.Image = ((System.Drawing.Image)(resources.GetObject("lblSubstituteOf.Image")));
            this.lblSubstituteOf.Location = new System.Drawing.Point(5, 36);
            this.lblSubstituteOf.Name = "lblSubstituteOf";
            this.lblSubstituteOf.Size = new System.Drawing.Size(120, 14);
            this.lblSubstituteOf.TabIndex = 0;
            this.lblSubstituteOf.Text = "Substitute of";
            this.lblSubstituteOf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblToDate
            // 
            this.lblToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblToDate.ForeColor = System.Drawing.Color.DimGray;
            this.lblToDate.Image = ((System.Drawing.Image)(resources.GetObject("lblToDate.Image")));
            this.lblToDate.Location = new System.Drawing.Point(5, 20);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(120, 14);
            this.lblToDate.TabIndex = 5;
            this.lblToDate.Text = "To date";
            this.lblToDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpickTo
            // 
            this.dpickTo.AllowNull = false;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            this.dpickTo.Appearance = appearance58;
            this.dpickTo.AutoSize = false;
            this.dpickTo.BackColor = System.Drawing.SystemColors.Window;
            this.dpickTo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickTo.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickTo.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dpickTo.DateButtonAreaVisible = false;
            this.dpickTo.DateButtons.Add(dateButton1);
            this.dpickTo.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.Abbreviated;
            this.dpickTo.Location = new System.Drawing.Point(125, 19);
            this.dpickTo.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickTo.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance59.BackColor = System.Drawing.SystemColors.Highlight;
            appearance59.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickTo.MonthPopupAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickTo.MonthScrollButtonAppearance = appearance60;
            this.dpickTo.Name = "dpickTo";
            this.dpickTo.NonAutoSizeHeight = 0;
            this.dpickTo.OverrideFontSettings = false;
            this.dpickTo.PrefToSave = "";
            this.dpickTo.Size = new System.Drawing.Size(155, 14);
            this.dpickTo.TabIndex = 6;
            this.dpickTo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickTo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFromDate.ForeColor = System.Drawing.Color.DimGray;
            this.lblFromDate.Image = ((System.Drawing.Image)(resources.GetObject("lblFromDate.Image")));
            this.lblFromDate.Location = new System.Drawing.Point(5, 5);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(120, 14);
            this.lblFromDate.TabIndex = 3;
            this.lblFromDate.Text = "From date";
            this.lblFromDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpickFrom
            // 
            this.dpickFrom.AllowNull = false;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.dpickFrom.Appearance = appearance61;
            this.dpickFrom.AutoSize = false;
            this.dpickFrom.BackColor = System.Drawing.SystemColors.Window;
            this.dpickFrom.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickFrom.BorderStyleCalendar = Infragistics.Win.UIElementBorderStyle.None;
            this.dpickFrom.BorderStyleDay = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dpickFrom.DateButtonAreaVisible = false;
            this.dpickFrom.DateButtons.Add(dateButton2);
            this.dpickFrom.DayOfWeekCaptionStyle = Infragistics.Win.UltraWinSchedule.DayOfWeekCaptionStyle.Abbreviated;
            this.dpickFrom.Location = new System.Drawing.Point(125, 4);
            this.dpickFrom.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dpickFrom.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dpickFrom.MonthPopupAppearance = appearance62;
            appearance63.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dpickFrom.MonthScrollButtonAppearance = appearance63;
            this.dpickFrom.Name = "dpickFrom";
            this.dpickFrom.NonAutoSizeHeight = 0;
            this.dpickFrom.OverrideFontSettings = false;
            this.dpickFrom.PrefToSave = "";
            this.dpickFrom.Size = new System.Drawing.Size(155, 14);
            this.dpickFrom.TabIndex = 4;
            this.dpickFrom.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.dpickFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // prbSend
            // 
            this.prbSend.Location = new System.Drawing.Point(8, 55);
            this.prbSend.Name = "prbSend";
            this.prbSend.Size = new System.Drawing.Size(560, 15);
            this.prbSend.TabIndex = 8;
            this.prbSend.Text = "[Formatted]";
            this.prbSend.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.prbSend.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // pnlLineMiddle
            // 
            this.pnlLineMiddle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlLineMiddle.Location = new System.Drawing.Point(8, 105);
            this.pnlLineMiddle.Name = "pnlLineMiddle";
            this.pnlLineMiddle.Size = new System.Drawing.Size(560, 3);
            this.pnlLineMiddle.TabIndex = 10;
            // 
            // btnSend
            // 
            this.btnSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSend.BackgroundImage")));
            this.btnSend.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(377, 77);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(80, 22);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblSendStepExplanation
            // 
            this.lblSendStepExplanation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSendStepExplanation.ForeColor = System.Drawing.Color.DimGray;
            this.lblSendStepExplanation.Location = new System.Drawing.Point(5, 72);
            this.lblSendStepExplanation.Name = "lblSendStepExplanation";
            this.lblSendStepExplanation.Size = new System.Drawing.Size(391, 15);
            this.lblSendStepExplanation.TabIndex = 9;
            this.lblSendStepExplanation.Text = "Step explanation";
            // 
            // tabPageOptions
            // 
            this.tabPageOptions.Controls.Add(this.btnDefaultUrl);
            this.tabPageOptions.Controls.Add(this.btnPing);
            this.tabPageOptions.Controls.Add(this.btnCheckInteroperability);
            this.tabPageOptions.Controls.Add(this.pnlTestBrirelio);
            this.tabPageOptions.Controls.Add(this.dgridJob);
            this.tabPageOptions.Controls.Add(this.lblJobTitle);
            this.tabPageOptions.Controls.Add(this.panel1);
            this.tabPageOptions.Controls.Add(this.tbxEmail);
            this.tabPageOptions.Controls.Add(this.lblEmail);
            this.tabPageOptions.Controls.Add(this.tbxPhone);
            this.tabPageOptions.Controls.Add(this.lblPhone);
            this.tabPageOptions.Controls.Add(this.tbxRespPerson);
            this.tabPageOptions.Controls.Add(this.lblRespPerson);
            this.tabPageOptions.Controls.Add(this.lblUrlDistributor);
            this.tabPageOptions.Controls.Add(this.tbxUrlDistributor);
            this.tabPageOptions.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptions.Name = "tabPageOptions";
            this.tabPageOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptions.Size = new System.Drawing.Size(577, 360);
            this.tabPageOptions.TabIndex = 2;
            this.tabPageOptions.Text = "Options";
            this.tabPageOptions.UseVisualStyleBackColor = true;
            // 
            // btnDefaultUrl
            // 
            this.btnDefaultUrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDefaultUrl.BackgroundImage")));
            this.btnDefaultUrl.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnDefaultUrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultUrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefaultUrl.Location = new System.Drawing.Point(318, 24);
            this.btnDefaultUrl.Name = "btnDefaultUrl";
            this.btnDefaultUrl.Size = new System.Drawing.Size(80, 22);
            this.btnDefaultUrl.TabIndex = 37;
            this.btnDefaultUrl.Text = "Default";
            this.btnDefaultUrl.UseVisualStyleBackColor = true;
            this.btnDefaultUrl.Click += new System.EventHandler(this.btnDefaultUrl_Click);
            // 
            // btnPing
            // 
            this.btnPing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPing.BackgroundImage")));
            this.btnPing.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnPing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPing.Location = new System.Drawing.Point(404, 24);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(80, 22);
            this.btnPing.TabIndex = 36;
            this.btnPing.Text = "Ping";
            this.btnPing.UseVisualStyleBackColor = true;
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // btnCheckInteroperability
            // 
            this.btnCheckInteroperability.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCheckInteroperability.BackgroundImage")));
            this.btnCheckInteroperability.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnCheckInteroperability.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckInteroperability.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckInteroperability.Location = new System.Drawing.Point(490, 24);
            this.btnCheckInteroperability.Name = "btnCheckInteroperability";
            this.btnCheckInteroperability.Size = new System.Drawing.Size(80, 22);
            this.btnCheckInteroperability.TabIndex = 33;
            this.btnCheckInteroperability.Text = "Operability";
            this.btnCheckInteroperability.UseVisualStyleBackColor = true;
            this.btnCheckInteroperability.Click += new System.EventHandler(this.btnCheckInteroperability_Click);
            // 
            // pnlTestBrirelio
            // 
            this.pnlTestBrirelio.Controls.Add(this.tbxPing);
            this.pnlTestBrirelio.Controls.Add(this.lblPing);
            this.pnlTestBrirelio.Controls.Add(this.tbx2ndOperand);
            this.pnlTestBrirelio.Controls.Add(this.lblOperand2);
            this.pnlTestBrirelio.Location = new System.Drawing.Point(286, 47);
            this.pnlTestBrirelio.Name = "pnlTestBrirelio";
            this.pnlTestBrirelio.Size = new System.Drawing.Size(288, 73);
            this.pnlTestBrirelio.TabIndex = 13;
            // 
            // tbxPing
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance64.TextHAlignAsString = "Left";
            this.tbxPing.Appearance = appearance64;
            this.tbxPing.AutoSize = false;
            this.tbxPing.BackColor = System.Drawing.Color.White;
            this.tbxPing.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPing.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPing.Location = new System.Drawing.Point(122, 6);
            this.tbxPing.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxPing.Name = "tbxPing";
            this.tbxPing.PrefToSave = "";
            this.tbxPing.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPing.Size = new System.Drawing.Size(160, 14);
            this.tbxPing.TabIndex = 1;
            this.tbxPing.Text = "Hello";
            this.tbxPing.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPing.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPing
            // 
            this.lblPing.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPing.ForeColor = System.Drawing.Color.DimGray;
            this.lblPing.Image = ((System.Drawing.Image)(resources.GetObject("lblPing.Image")));
            this.lblPing.Location = new System.Drawing.Point(5, 7);
            this.lblPing.Name = "lblPing";
            this.lblPing.Size = new System.Drawing.Size(117, 14);
            this.lblPing.TabIndex = 0;
            this.lblPing.Text = "Ping text";
            this.lblPing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbx2ndOperand
            // 
            this.tbx2ndOperand.BackColor = System.Drawing.Color.White;
            this.tbx2ndOperand.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbx2ndOperand.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbx2ndOperand.format = "N2";
            this.tbx2ndOperand.Location = new System.Drawing.Point(122, 21);
            this.tbx2ndOperand.Name = "tbx2ndOperand";
            this.tbx2ndOperand.PrefToSave = "";
            this.tbx2ndOperand.Size = new System.Drawing.Size(160, 14);
            this.tbx2ndOperand.TabIndex = 4;
            this.tbx2ndOperand.Text = "10.50";
            this.tbx2ndOperand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOperand2
            // 
            this.lblOperand2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblOperand2.ForeColor = System.Drawing.Color.DimGray;
            this.lblOperand2.Image = ((System.Drawing.Image)(resources.GetObject("lblOperand2.Image")));
            this.lblOperand2.Location = new System.Drawing.Point(5, 22);
            this.lblOperand2.Name = "lblOperand2";
            this.lblOperand2.Size = new System.Drawing.Size(117, 14);
            this.lblOperand2.TabIndex = 3;
            this.lblOperand2.Text = "2nd Operan0d (10.50)";
            this.lblOperand2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgridJob
            // 
            appearance65.BackColor = System.Drawing.SystemColors.Control;
            appearance65.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridJob.DisplayLayout.Appearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            appearance66.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand43.Header.Appearance = appearance66;
            appearance67.BackColor = System.Drawing.SystemColors.Control;
            appearance67.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand44.Header.Appearance = appearance67;
            appearance68.BackColor = System.Drawing.SystemColors.Control;
            appearance68.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand45.Header.Appearance = appearance68;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand46.Header.Appearance = appearance69;
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand47.Header.Appearance = appearance70;
            appearance71.BackColor = System.Drawing.SystemColors.Control;
            appearance71.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand48.Header.Appearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Control;
            appearance72.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand49.Header.Appearance = appearance72;
            appearance73.BackColor = System.Drawing.SystemColors.Control;
            appearance73.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand50.Header.Appearance = appearance73;
            appearance74.BackColor = System.Drawing.SystemColors.Control;
            appearance74.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand51.Header.Appearance = appearance74;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand52.Header.Appearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Control;
            appearance76.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand53.Header.Appearance = appearance76;
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand39);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand40);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand41);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand42);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand43);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand44);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand45);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand46);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand47);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand48);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand49);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand50);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand51);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand52);
            this.dgridJob.DisplayLayout.BandsSerializer.Add(ultraGridBand53);
            this.dgridJob.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dgridJob.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridJob.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance77.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance77.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance77.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridJob.DisplayLayout.GroupByBox.Appearance = appearance77;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridJob.DisplayLayout.GroupByBox.BandLabelAppearance = appearance78;
            this.dgridJob.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance79.BackColor2 = System.Drawing.SystemColors.Control;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridJob.DisplayLayout.GroupByBox.PromptAppearance = appearance79;
            this.dgridJob.DisplayLayout.MaxBandDepth = 5;
            this.dgridJob.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridJob.DisplayLayout.MaxRowScrollRegions = 1;
            appearance80.BackColor = System.Drawing.SystemColors.Window;
            appearance80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridJob.DisplayLayout.Override.ActiveCellAppearance = appearance80;
            appearance81.BackColor = System.Drawing.SystemColors.Highlight;
            appearance81.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridJob.DisplayLayout.Override.ActiveRowAppearance = appearance81;
            this.dgridJob.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridJob.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridJob.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridJob.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridJob.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridJob.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridJob.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            this.dgridJob.DisplayLayout.Override.CardAreaAppearance = appearance82;
            appearance83.BorderColor = System.Drawing.Color.Silver;
            appearance83.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridJob.DisplayLayout.Override.CellAppearance = appearance83;
            this.dgridJob.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridJob.DisplayLayout.Override.CellPadding = 0;
            this.dgridJob.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridJob.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance84.BackColor = System.Drawing.SystemColors.Control;
            this.dgridJob.DisplayLayout.Override.FilterClearButtonAppearance = appearance84;
            this.dgridJob.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.dgridJob.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance85.BackColor = System.Drawing.SystemColors.Control;
            this.dgridJob.DisplayLayout.Override.FilterRowSelectorAppearance = appearance85;
            this.dgridJob.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance86.BackColor = System.Drawing.SystemColors.Control;
            this.dgridJob.DisplayLayout.Override.FixedHeaderAppearance = appearance86;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridJob.DisplayLayout.Override.GroupByRowAppearance = appearance87;
            appearance88.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            appearance88.TextHAlignAsString = "Left";
            this.dgridJob.DisplayLayout.Override.HeaderAppearance = appearance88;
            this.dgridJob.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridJob.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridJob.DisplayLayout.Override.MinRowHeight = 16;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.Color.Silver;
            this.dgridJob.DisplayLayout.Override.RowAppearance = appearance89;
            this.dgridJob.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance90.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridJob.DisplayLayout.Override.RowSelectorAppearance = appearance90;
            appearance91.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridJob.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance91;
            this.dgridJob.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridJob.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridJob.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridJob.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridJob.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridJob.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridJob.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance92.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridJob.DisplayLayout.Override.TemplateAddRowAppearance = appearance92;
            this.dgridJob.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridJob.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridJob.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridJob.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance93.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            scrollBarLook2.Appearance = appearance93;
            this.dgridJob.DisplayLayout.ScrollBarLook = scrollBarLook2;
            this.dgridJob.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridJob.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridJob.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridJob.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridJob.HeadersHeigth = 0;
            this.dgridJob.Location = new System.Drawing.Point(9, 158);
            this.dgridJob.Name = "dgridJob";
            this.dgridJob.Size = new System.Drawing.Size(561, 196);
            this.dgridJob.TabIndex = 22;
            this.dgridJob.Text = "Job configuration";
            this.dgridJob.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblJobTitle
            // 
            this.lblJobTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblJobTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblJobTitle.Location = new System.Drawing.Point(6, 141);
            this.lblJobTitle.Name = "lblJobTitle";
            this.lblJobTitle.Size = new System.Drawing.Size(120, 14);
            this.lblJobTitle.TabIndex = 21;
            this.lblJobTitle.Text = "Job configuration";
            this.lblJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Location = new System.Drawing.Point(8, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 3);
            this.panel1.TabIndex = 12;
            // 
            // tbxEmail
            // 
            appearance94.BackColor = System.Drawing.Color.White;
            appearance94.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance94.TextHAlignAsString = "Left";
            this.tbxEmail.Appearance = appearance94;
            this.tbxEmail.AutoSize = false;
            this.tbxEmail.BackColor = System.Drawing.Color.White;
            this.tbxEmail.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxEmail.Location = new System.Drawing.Point(125, 83);
            this.tbxEmail.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxEmail.Name = "tbxEmail";
            this.tbxEmail.PrefToSave = "";
            this.tbxEmail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxEmail.Size = new System.Drawing.Size(155, 14);
            this.tbxEmail.TabIndex = 11;
            this.tbxEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxEmail.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblEmail
            // 
            this.lblEmail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblEmail.ForeColor = System.Drawing.Color.DimGray;
            this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
            this.lblEmail.Location = new System.Drawing.Point(5, 84);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(120, 14);
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = "E-mail";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxPhone
            // 
            appearance95.BackColor = System.Drawing.Color.White;
            appearance95.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance95.TextHAlignAsString = "Left";
            this.tbxPhone.Appearance = appearance95;
            this.tbxPhone.AutoSize = false;
            this.tbxPhone.BackColor = System.Drawing.Color.White;
            this.tbxPhone.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxPhone.Location = new System.Drawing.Point(125, 68);
            this.tbxPhone.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxPhone.Name = "tbxPhone";
            this.tbxPhone.PrefToSave = "";
            this.tbxPhone.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxPhone.Size = new System.Drawing.Size(155, 14);
            this.tbxPhone.TabIndex = 9;
            this.tbxPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxPhone.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPhone.ForeColor = System.Drawing.Color.DimGray;
            this.lblPhone.Image = ((System.Drawing.Image)(resources.GetObject("lblPhone.Image")));
            this.lblPhone.Location = new System.Drawing.Point(5, 69);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(120, 14);
            this.lblPhone.TabIndex = 8;
            this.lblPhone.Text = "Phone";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxRespPerson
            // 
            appearance96.BackColor = System.Drawing.Color.White;
            appearance96.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance96.TextHAlignAsString = "Left";
            this.tbxRespPerson.Appearance = appearance96;
            this.tbxRespPerson.AutoSize = false;
            this.tbxRespPerson.BackColor = System.Drawing.Color.White;
            this.tbxRespPerson.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxRespPerson.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxRespPerson.Location = new System.Drawing.Point(125, 53);
            this.tbxRespPerson.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tbxRespPerson.Name = "tbxRespPerson";
            this.tbxRespPerson.PrefToSave = "";
            this.tbxRespPerson.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxRespPerson.Size = new System.Drawing.Size(155, 14);
            this.tbxRespPerson.TabIndex = 7;
            this.tbxRespPerson.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxRespPerson.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblRespPerson
            // 
            this.lblRespPerson.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblRespPerson.ForeColor = System.Drawing.Color.DimGray;
            this.lblRespPerson.Image = ((System.Drawing.Image)(resources.GetObject("lblRespPerson.Image")));
            this.lblRespPerson.Location = new System.Drawing.Point(5, 54);
            this.lblRespPerson.Name = "lblRespPerson";
            this.lblRespPerson.Size = new System.Drawing.Size(120, 14);
            this.lblRespPerson.TabIndex = 6;
            this.lblRespPerson.Text = "Responsable person";
            this.lblRespPerson.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUrlDistributor
            // 
            this.lblUrlDistributor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUrlDistributor.ForeColor = System.Drawing.Color.DimGray;
            this.lblUrlDistributor.Image = ((System.Drawing.Image)(resources.GetObject("lblUrlDistributor.Image")));
            this.lblUrlDistributor.Location = new System.Drawing.Point(5, 5);
            this.lblUrlDistributor.Name = "lblUrlDistributor";
            this.lblUrlDistributor.Size = new System.Drawing.Size(120, 14);
            this.lblUrlDistributor.TabIndex = 0;
            this.lblUrlDistributor.Text = "URL Distributor";
            this.lblUrlDistributor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbxUrlDistributor
            // 
            appearance97.BackColor = System.Drawing.Color.White;
            appearance97.BackColorDisabled = System.Drawing.Color.FromArgb(238, 234, 230);
            appearance97.TextHAlignAsString = "Left";
            this.tbxUrlDistributor.Appearance = appearance97;
            this.tbxUrlDistributor.AutoSize = false;
            this.tbxUrlDistributor.BackColor = System.Drawing.Color.White;
            this.tbxUrlDistributor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbxUrlDistributor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbxUrlDistributor.Location = new System.Drawing.Point(125, 3);
            this.tbxUrlDistributor.Name = "tbxUrlDistributor";
            this.tbxUrlDistributor.PrefToSave = "";
            this.tbxUrlDistributor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxUrlDistributor.Size = new System.Drawing.Size(445, 15);
            this.tbxUrlDistributor.TabIndex = 1;
            this.tbxUrlDistributor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxUrlDistributor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // tabPageArchive
            // 
            this.tabPageArchive.Controls.Add(this.btnExport);
            this.tabPageArchive.Controls.Add(this.btnSubstitute);
            this.tabPageArchive.Controls.Add(this.dgridArchive);
            this.tabPageArchive.Controls.Add(this.lblGetArchiveFile);
            this.tabPageArchive.Location = new System.Drawing.Point(4, 22);
            this.tabPageArchive.Name = "tabPageArchive";
            this.tabPageArchive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArchive.Size = new System.Drawing.Size(577, 360);
            this.tabPageArchive.TabIndex = 3;
            this.tabPageArchive.Text = "Archive";
            this.tabPageArchive.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExport.BackgroundImage")));
            this.btnExport.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(488, 332);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 22);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSubstitute
            // 
            this.btnSubstitute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSubstitute.BackgroundImage")));
            this.btnSubstitute.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnSubstitute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubstitute.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubstitute.Location = new System.Drawing.Point(402, 332);
            this.btnSubstitute.Name = "btnSubstitute";
            this.btnSubstitute.Size = new System.Drawing.Size(80, 22);
            this.btnSubstitute.TabIndex = 1;
            this.btnSubstitute.Text = "Substitute";
            this.btnSubstitute.UseVisualStyleBackColor = true;
            this.btnSubstitute.Click += new System.EventHandler(this.btnSubstitute_Click);
            // 
            // dgridArchive
            // 
            appearance98.BackColor = System.Drawing.SystemColors.Control;
            appearance98.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.dgridArchive.DisplayLayout.Appearance = appearance98;
            appearance99.BackColor = System.Drawing.SystemColors.Control;
            appearance99.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand58.Header.Appearance = appearance99;
            appearance100.BackColor = System.Drawing.SystemColors.Control;
            appearance100.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand59.Header.Appearance = appearance100;
            appearance101.BackColor = System.Drawing.SystemColors.Control;
            appearance101.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand60.Header.Appearance = appearance101;
            appearance102.BackColor = System.Drawing.SystemColors.Control;
            appearance102.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand61.Header.Appearance = appearance102;
            appearance103.BackColor = System.Drawing.SystemColors.Control;
            appearance103.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand62.Header.Appearance = appearance103;
            appearance104.BackColor = System.Drawing.SystemColors.Control;
            appearance104.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand63.Header.Appearance = appearance104;
            appearance105.BackColor = System.Drawing.SystemColors.Control;
            appearance105.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand64.Header.Appearance = appearance105;
            appearance106.BackColor = System.Drawing.SystemColors.Control;
            appearance106.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand65.Header.Appearance = appearance106;
            appearance107.BackColor = System.Drawing.SystemColors.Control;
            appearance107.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand66.Header.Appearance = appearance107;
            appearance108.BackColor = System.Drawing.SystemColors.Control;
            appearance108.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand67.Header.Appearance = appearance108;
            appearance109.BackColor = System.Drawing.SystemColors.Control;
            appearance109.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand68.Header.Appearance = appearance109;
            appearance110.BackColor = System.Drawing.SystemColors.Control;
            appearance110.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand69.Header.Appearance = appearance110;
            appearance111.BackColor = System.Drawing.SystemColors.Control;
            appearance111.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand70.Header.Appearance = appearance111;
            appearance112.BackColor = System.Drawing.SystemColors.Control;
            appearance112.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand71.Header.Appearance = appearance112;
            appearance113.BackColor = System.Drawing.SystemColors.Control;
            appearance113.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand72.Header.Appearance = appearance113;
            appearance114.BackColor = System.Drawing.SystemColors.Control;
            appearance114.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand73.Header.Appearance = appearance114;
            appearance115.BackColor = System.Drawing.SystemColors.Control;
            appearance115.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand74.Header.Appearance = appearance115;
            appearance116.BackColor = System.Drawing.SystemColors.Control;
            appearance116.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand75.Header.Appearance = appearance116;
            appearance117.BackColor = System.Drawing.SystemColors.Control;
            appearance117.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand76.Header.Appearance = appearance117;
            appearance118.BackColor = System.Drawing.SystemColors.Control;
            appearance118.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand77.Header.Appearance = appearance118;
            appearance119.BackColor = System.Drawing.SystemColors.Control;
            appearance119.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand78.Header.Appearance = appearance119;
            appearance120.BackColor = System.Drawing.SystemColors.Control;
            appearance120.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            ultraGridBand79.Header.Appearance = appearance120;
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand54);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand55);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand56);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand57);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand58);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand59);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand60);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand61);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand62);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand63);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand64);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand65);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand66);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand67);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand68);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand69);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand70);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand71);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand72);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand73);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand74);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand75);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand76);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand77);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand78);
            this.dgridArchive.DisplayLayout.BandsSerializer.Add(ultraGridBand79);
            this.dgridArchive.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.dgridArchive.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgridArchive.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            appearance121.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance121.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance121.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance121.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridArchive.DisplayLayout.GroupByBox.Appearance = appearance121;
            appearance122.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridArchive.DisplayLayout.GroupByBox.BandLabelAppearance = appearance122;
            this.dgridArchive.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            appearance123.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance123.BackColor2 = System.Drawing.SystemColors.Control;
            appearance123.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance123.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgridArchive.DisplayLayout.GroupByBox.PromptAppearance = appearance123;
            this.dgridArchive.DisplayLayout.MaxBandDepth = 5;
            this.dgridArchive.DisplayLayout.MaxColScrollRegions = 1;
            this.dgridArchive.DisplayLayout.MaxRowScrollRegions = 1;
            appearance124.BackColor = System.Drawing.SystemColors.Window;
            appearance124.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgridArchive.DisplayLayout.Override.ActiveCellAppearance = appearance124;
            appearance125.BackColor = System.Drawing.SystemColors.Highlight;
            appearance125.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgridArchive.DisplayLayout.Override.ActiveRowAppearance = appearance125;
            this.dgridArchive.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgridArchive.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgridArchive.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgridArchive.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgridArchive.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgridArchive.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgridArchive.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance126.BackColor = System.Drawing.SystemColors.Window;
            this.dgridArchive.DisplayLayout.Override.CardAreaAppearance = appearance126;
            appearance127.BorderColor = System.Drawing.Color.Silver;
            appearance127.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgridArchive.DisplayLayout.Override.CellAppearance = appearance127;
            this.dgridArchive.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgridArchive.DisplayLayout.Override.CellPadding = 0;
            this.dgridArchive.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.dgridArchive.DisplayLayout.Override.DefaultRowHeight = 16;
            appearance128.BackColor = System.Drawing.SystemColors.Control;
            this.dgridArchive.DisplayLayout.Override.FilterClearButtonAppearance = appearance128;
            this.dgridArchive.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.dgridArchive.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance129.BackColor = System.Drawing.SystemColors.Control;
            this.dgridArchive.DisplayLayout.Override.FilterRowSelectorAppearance = appearance129;
            this.dgridArchive.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance130.BackColor = System.Drawing.SystemColors.Control;
            this.dgridArchive.DisplayLayout.Override.FixedHeaderAppearance = appearance130;
            appearance131.BackColor = System.Drawing.SystemColors.Control;
            appearance131.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance131.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance131.BorderColor = System.Drawing.SystemColors.Window;
            this.dgridArchive.DisplayLayout.Override.GroupByRowAppearance = appearance131;
            appearance132.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            appearance132.TextHAlignAsString = "Left";
            this.dgridArchive.DisplayLayout.Override.HeaderAppearance = appearance132;
            this.dgridArchive.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgridArchive.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.dgridArchive.DisplayLayout.Override.MinRowHeight = 16;
            appearance133.BackColor = System.Drawing.SystemColors.Window;
            appearance133.BorderColor = System.Drawing.Color.Silver;
            this.dgridArchive.DisplayLayout.Override.RowAppearance = appearance133;
            this.dgridArchive.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance134.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridArchive.DisplayLayout.Override.RowSelectorAppearance = appearance134;
            appearance135.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dgridArchive.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance135;
            this.dgridArchive.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.dgridArchive.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.dgridArchive.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgridArchive.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.dgridArchive.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridArchive.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgridArchive.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance136.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgridArchive.DisplayLayout.Override.TemplateAddRowAppearance = appearance136;
            this.dgridArchive.DisplayLayout.Override.TemplateAddRowPrompt = "Click to add a new row";
            this.dgridArchive.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridArchive.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.dgridArchive.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            appearance137.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            scrollBarLook3.Appearance = appearance137;
            this.dgridArchive.DisplayLayout.ScrollBarLook = scrollBarLook3;
            this.dgridArchive.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dgridArchive.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgridArchive.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.dgridArchive.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgridArchive.HeadersHeigth = 0;
            this.dgridArchive.Location = new System.Drawing.Point(8, 5);
            this.dgridArchive.Name = "dgridArchive";
            this.dgridArchive.Size = new System.Drawing.Size(560, 321);
            this.dgridArchive.TabIndex = 0;
            this.dgridArchive.Text = "dgridArchive";
            this.dgridArchive.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lblGetArchiveFile
            // 
            this.lblGetArchiveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGetArchiveFile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblGetArchiveFile.ForeColor = System.Drawing.Color.DimGray;
            this.lblGetArchiveFile.Location = new System.Drawing.Point(166, 337);
            this.lblGetArchiveFile.Name = "lblGetArchiveFile";
            this.lblGetArchiveFile.Size = new System.Drawing.Size(236, 14);
            this.lblGetArchiveFile.TabIndex = 4;
            this.lblGetArchiveFile.Text = "Get File From Archive";
            this.lblGetArchiveFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BrirelioControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrlBrirelio);
            this.Name = "BrirelioControl";
            this.tabCtrlBrirelio.ResumeLayout(false);
            this.tabPageConnection.ResumeLayout(false);
            this.tabPageConnection.PerformLayout();
            this.pnlServerInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMessageFromServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSubstituteOf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dpickFrom)).EndInit();
            this.tabPageOptions.ResumeLayout(false);
            this.pnlTestBrirelio.ResumeLayout(false);
            this.pnlTestBrirelio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgridJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRespPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxUrlDistributor)).EndInit();
            this.tabPageArchive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridArchive)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

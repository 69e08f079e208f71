namespace DevExpress { }
